/*
 * Builds a vertical profile (stations, elevations and vertical-curve data) from text files and
 * writes it into a profile view as a VerticalAlignment. leerFicheroRAS turns each 12-field line
 * directly into one AlineacionVertical. leerFicheroRASMDT instead fills parallel per-point lists
 * and then calls CalculaAlineacionesMDTAlzado, which derives each curve length from Kv and the
 * grade change at that point. CalculaAlineacionesPorVertices and CalculaAlineacionesClipAlzado
 * derive alignments from the same per-point lists plus the slope and transition lists. Every one
 * of these clears the shared alignment list first, so only the last one called counts; the two
 * readers and the vertex method also set the initial station and elevation. creaEjeAlzado must run
 * afterwards, because it reads that list and those initial values.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace Brimeto.Vce.ISTRAM.importer
{
    /// <summary>
    /// Holds one vertical axis: its starting station and elevation, the alignment list that
    /// creaEjeAlzado consumes, and per-point lists that the Calcula methods read.
    /// </summary>
    public class EjeVertical
    {
        private string m_nombre;
        private double m_CotaInicial;
        private double m_PkInicial;
        /// <summary>
        /// Shared output of every Calcula and reader method; it is created in the constructor and
        /// cleared, never replaced, by those methods.
        /// </summary>
        private List<AlineacionVertical> m_listaAlineacionesVerticales;

        /// <summary>
        /// Per-point lists indexed together by point number: the same index k refers to the same
        /// point in each list, so the Calcula methods assume they all have at least as many entries
        /// as m_listaPuntosPk.
        /// </summary>
        private List<double> m_listaPuntosPk;
        private List<double> m_listaPuntosCota;
        private List<double> m_listapuntosparametroKv;
        /// <summary>
        /// Slope of each point's segment, read by CalculaAlineacionesPorVertices and
        /// CalculaAlineacionesClipAlzado; neither reader fills it.
        /// </summary>
        private List<Double> m_ListaPuntosPendiente;
        /// <summary>
        /// Curve length per point; leerFicheroRASMDT stores twice the file value here, and
        /// CalculaAlineacionesClipAlzado treats -1 as "derive the length".
        /// </summary>
        private List<Double> m_ListaLongitudesOriginales;
        /// <summary>
        /// Transition length per point, used by CalculaAlineacionesClipAlzado only when the point's
        /// Kv is -1.
        /// </summary>
        private List<Double> m_ListaLongitudesTransicion;

        public string Nombre { get => m_nombre; set => m_nombre = value; }
        public double CotaInicial { get => m_CotaInicial; set => m_CotaInicial = value; }
        public double PkInicial { get => m_PkInicial; set => m_PkInicial = value; }

        public void vaciaAlineaciones()
        {
            if (m_listaAlineacionesVerticales == null)
                return;
            m_listaAlineacionesVerticales.Clear();

        }

        public int numeroAlineaciones()
        {
            if (m_listaAlineacionesVerticales == null)
                return 0;
            return m_listaAlineacionesVerticales.Count;
        }

        public void addAlineacion(AlineacionVertical aV)
        {
            if (m_listaAlineacionesVerticales != null)
                 m_listaAlineacionesVerticales.Add(aV);
        }

        /// <summary>
        /// Returns null rather than throwing when the index is past the end; the uint parameter
        /// rules out negative indices.
        /// </summary>
        public AlineacionVertical getAlineacion(uint numeroAlineacion)
        {
            if (m_listaAlineacionesVerticales != null)
                if (numeroAlineacion < m_listaAlineacionesVerticales.Count)
                    return m_listaAlineacionesVerticales[(int)numeroAlineacion];
            return null;
        }

        public EjeVertical()
        {
            m_listaAlineacionesVerticales = new List<AlineacionVertical>();
        }

        /// <summary>
        /// Only non-empty, non-# lines with exactly 12 space-separated fields are used; other lines
        /// are skipped silently, and the parse results are not checked.
        /// </summary>
        public void leerFicheroRAS(string rutaFichero, Brimeto.Vce.Interfaces.Client.IProject project)
        {
            char[] delimiterChars = { ' ' };

            using (StreamReader reader = new StreamReader(rutaFichero))
            {
                string linea;
                string[] campos = new string[4];
                double valorPk;
                double valorCota = 0;
                double valorkv = 0;
                double valorLongitud = 0;
                double valorEnOrigen = 0;
                double valorDescartado;
                uint contadorLineas = 0;
                
                // Reading replaces any alignments already built, so calling it twice does not
                // append.
                m_listaAlineacionesVerticales.Clear();

                while (!reader.EndOfStream)
                {
                    linea = reader.ReadLine().Trim();

                    if (linea.Length >= 1)
                    {
                        // Comprobamos si la linea es un comentario (empieza por #)
                        if (linea[0] != '#')
                        {
                            campos = linea.Split(delimiterChars, StringSplitOptions.RemoveEmptyEntries);

                            if (campos.Length == 12)
                            {
                                Utilidades.ParseDouble_Distance(campos[0], out valorPk, project);
                                Utilidades.ParseDouble_Distance(campos[1], out valorCota, project);
                                Utilidades.ParseDouble_Distance(campos[2], out valorLongitud, project);
                                // Fields 3, 5 and 6 are parsed into a throwaway variable, so only
                                // fields 0, 1, 2, 4 and 7 affect the result.
                                Utilidades.ParseDouble_Distance(campos[3], out valorDescartado, project);
                                Utilidades.ParseDouble_Distance(campos[4], out valorEnOrigen, project);
                                Utilidades.ParseDouble_Distance(campos[5], out valorDescartado, project);
                                Utilidades.ParseDouble(campos[6], out valorDescartado);
                                Utilidades.ParseDouble_Distance(campos[7], out valorkv, project);

                                // Asignamos los datos iniciales del eje
                                if (contadorLineas == 0)
                                {
                                    m_CotaInicial = valorCota;
                                    m_PkInicial = valorPk;
                                }

                                // Creamos la alineación vertical con los datos del fichero
                                AlineacionVertical aV = new AlineacionVertical();
                                aV.Pk = new Brimeto.Vce.Alignment.Parameters.HorizontalDistance(valorPk);
                                aV.Cota = new Brimeto.Vce.Alignment.Parameters.Elevation(valorCota);
                                // Kv is stored as half the file value, and the length is field 4
                                // minus field 2; for example fields 2 = 100 and 4 = 160 give Lon
                                // 60.
                                aV.Kv = new Brimeto.Vce.Alignment.Parameters.KFactor(valorkv / 2);
                                aV.Lon = new Brimeto.Vce.Alignment.Parameters.HorizontalDistance(valorEnOrigen - valorLongitud);

                                m_listaAlineacionesVerticales.Add(aV);

                                contadorLineas++;
                            }
                        }
                    }
                }

                reader.Close();
            }
        }
        /// <summary>
        /// Places one vertex at the midpoint of each segment whose slope differs from the previous
        /// segment's slope; in modo 0 Lon is the segment length and Kv is the point's Kv, otherwise
        /// Lon comes from m_ListaLongitudesOriginales and Kv is -1.
        /// </summary>
        public void CalculaAlineacionesPorVertices(uint modo)
        {
            double elevacion;
            double L2;
            uint k = 0;

            AlineacionVertical aV;

            m_listaAlineacionesVerticales.Clear();

            // An empty elevation or station list leaves the alignment list empty and the initial
            // values unchanged.
            if ((m_listaPuntosCota.Count == 0) ) { return; }
            if ((m_listaPuntosPk.Count == 0)) { return; }

            m_CotaInicial = m_listaPuntosCota[0];
            m_PkInicial = m_listaPuntosPk[0];

            // Point 0 only supplies the start values, and every vertex is built from segment k-1
            // to k, so k starts its work at 1.
            foreach (double punto in m_listaPuntosPk)
            {
                if (k > 0)
                {
                    if (m_ListaPuntosPendiente[((int)k)] != m_ListaPuntosPendiente[((int)k) - 1])
                    {
                        double L1;

                        if (modo == 0)
                            L1 = m_listaPuntosPk[((int)k)] - m_listaPuntosPk[((int)k) - 1];
                        else
                            L1 = m_ListaLongitudesOriginales[((int)k) - 1];

                        double L0 = m_listaPuntosPk[((int)k) - 1] + (m_listaPuntosPk[((int)k)] - m_listaPuntosPk[((int)k) - 1]) / 2;
                       

                        aV = new AlineacionVertical();
                        aV.Pk = new Brimeto.Vce.Alignment.Parameters.HorizontalDistance(L0);


                        // L2 is the intercept of the line through point k-1 with slope k-1; the
                        // elevation is that line evaluated at the midpoint L0. Example: Pk 100 and
                        // 200, elevation 10, slope 0.02 give L0 = 150, L2 = 10 - 2 = 8 and
                        // elevation 0.02*150 + 8 = 11.
                        L2 = m_listaPuntosCota[((int)k) - 1] - m_listaPuntosPk[((int)k) - 1] * m_ListaPuntosPendiente[((int)k) - 1];


                        elevacion = m_ListaPuntosPendiente[((int)k) - 1] * L0 + L2;

                        aV.Cota = new Brimeto.Vce.Alignment.Parameters.Elevation(elevacion);

                        if (modo == 0)
                            aV.Kv = new Brimeto.Vce.Alignment.Parameters.KFactor((double)m_listapuntosparametroKv[(int)k]);
                        else
                            aV.Kv = new Brimeto.Vce.Alignment.Parameters.KFactor(-1);

                        aV.Lon = new Brimeto.Vce.Alignment.Parameters.HorizontalDistance(L1);

                     
                        m_listaAlineacionesVerticales.Add(aV);
                    }
                }

                k = k + 1;
            }
        }
        /// <summary>
        /// Works in two passes over the per-point lists: it first replaces marked elevations in
        /// place, then builds one alignment for every point. It does not set the initial station or
        /// elevation.
        /// </summary>
        public void CalculaAlineacionesClipAlzado()
        {
            double diferenciaPendiente;
            double pendienteAScomparar;
            double L0;
            double gordura;

            uint k = 0;

            AlineacionVertical aV;
            m_listaAlineacionesVerticales.Clear();

            foreach (double punto in m_listaPuntosPk)
            {
                // An elevation of exactly 1 is treated as a marker. It is replaced by the previous
                // elevation plus the slope times half the preceding segment, and this runs from
                // left to right, so a run of marked points builds each value on the one already
                // replaced before it.
                if (m_listaPuntosCota[((int)k)] == 1)
                {
                    gordura = m_ListaPuntosPendiente[((int)k)] *
                             (m_listaPuntosPk[((int)k)] - m_listaPuntosPk[((int)k) - 1]) / 2 +
                             m_listaPuntosCota[((int)k) - 1];

                    m_listaPuntosCota.RemoveAt(((int)k));
                    m_listaPuntosCota.Insert(((int)k), gordura);
                }
                k = k + 1;
            }

            k = 0;

            // Cálculo de las alineaciones transicionando en los cambios de pendiente
            foreach (double punto in m_listaPuntosPk)
            {
                aV = new AlineacionVertical();

                aV.Pk = new Brimeto.Vce.Alignment.Parameters.HorizontalDistance(m_listaPuntosPk[((int)k)]);

                aV.Cota = new Brimeto.Vce.Alignment.Parameters.Elevation(m_listaPuntosCota[((int)k)]);

                // Only interior points whose stored length is -1 get a computed length, because
                // both the incoming and outgoing grades are needed; endpoints and other points
                // keep their stored length.
                if (m_ListaLongitudesOriginales[((int)k)] == -1 && k > 0 && k < m_listaPuntosCota.Count - 1)
                {
                    // Despite its name, diferenciaPendiente is the incoming grade, and
                    // pendienteAScomparar is the outgoing one.
                    diferenciaPendiente = (m_listaPuntosCota[((int)k)] - m_listaPuntosCota[((int)k) - 1]) / (m_listaPuntosPk[((int)k)] - m_listaPuntosPk[((int)k) - 1]);

                    pendienteAScomparar = (m_listaPuntosCota[((int)k) + 1] - m_listaPuntosCota[((int)k)]) / (m_listaPuntosPk[((int)k) + 1] - m_listaPuntosPk[((int)k)]);


                    // With a Kv, L0 = Kv times the grade change, for example 5000 * (0.03 - 0.01)
                    // = 100, giving Lon 200. Without one (Kv -1), L0 = 2 * transition / grade
                    // change, for example 2 * 0.5 / 0.02 = 50, giving Lon 100.
                    if (m_listapuntosparametroKv[((int)k)] != -1)
                        L0 = m_listapuntosparametroKv[((int)k)] * (pendienteAScomparar - diferenciaPendiente);
                    else
                    {
                        L0 = 4 * m_ListaLongitudesTransicion[((int)k)] / (pendienteAScomparar - diferenciaPendiente);
                        L0 = L0 / 2;
                    }


                    // The sign of the grade change only says whether the curve is a crest or a
                    // sag, so it is dropped to keep the length positive.
                    if (L0 < 0) L0 = L0 * -1;

                    
                    aV.Lon = new Brimeto.Vce.Alignment.Parameters.HorizontalDistance(L0*2);
                }
                else
                {
                   
                    aV.Lon = new Brimeto.Vce.Alignment.Parameters.HorizontalDistance(m_ListaLongitudesOriginales[((int)k)]);
                }

                aV.Kv = new Brimeto.Vce.Alignment.Parameters.KFactor(m_listapuntosparametroKv[((int)k)]);

                m_listaAlineacionesVerticales.Add(aV);
                k = k + 1;
            }
        }

        /// <summary>
        /// Accepts space- or tab-separated lines with 5 or 6 fields and no comment handling, and
        /// then derives the alignments itself.
        /// </summary>
        public void leerFicheroRASMDT(string rutaFichero, Brimeto.Vce.Interfaces.Client.IProject project)
        {
            char[] delimiterChars = { ' ', '\t' };

            using (StreamReader reader = new StreamReader(rutaFichero))
            {
                //Inicializamos datos
                string linea;
                string[] campos = new string[4];
                double valorCota = 0;
                double gordura;
                uint contadorLineas = 0;
                double valorPk;

                // Only these four lists are rebuilt, so the slope and transition lists keep
                // whatever they held before.
                m_listapuntosparametroKv = new List<double>();
                m_listaPuntosPk = new List<double>();
                m_listaPuntosCota = new List<double>();
                m_ListaLongitudesOriginales = new List<double>();

                while (!reader.EndOfStream)
                {
                    linea = reader.ReadLine().Trim();

                    if (0 < linea.Length)
                    {
                        campos = linea.Split(delimiterChars, StringSplitOptions.RemoveEmptyEntries);

                        if (campos.Length == 5 || campos.Length == 6)
                        {
                            // Each value is appended before the next field is parsed, so a line
                            // whose later field fails still adds its earlier values and the lists
                            // can differ in length.
                            if (Utilidades.ParseDouble_Distance(campos[0], out valorPk, project))
                            {
                                m_listaPuntosPk.Add(valorPk);

                                if (Utilidades.ParseDouble_Distance(campos[1], out valorCota, project))
                                {
                                    m_listaPuntosCota.Add(valorCota);

                                    if (Utilidades.ParseDouble_Distance(campos[2], out gordura, project))
                                    {
                                        m_listapuntosparametroKv.Add(gordura);

                                        if (Utilidades.ParseDouble_Distance(campos[3], out gordura, project))
                                        {
                                            // The fourth field is stored doubled.
                                            m_ListaLongitudesOriginales.Add(gordura * 2);
                                            // contadorLineas acts as a flag here: it is raised
                                            // once, by the first line whose first four fields all
                                            // parse.
                                            if (contadorLineas == 0)
                                            {
                                                m_PkInicial = valorPk;
                                                m_CotaInicial = valorCota;
                                                contadorLineas = contadorLineas + 1;
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
                // Alignments are built while the file is still open, from the lists just filled.
                CalculaAlineacionesMDTAlzado();
                reader.Close();
            }
        }

        /// <summary>
        /// Builds one alignment per point from the per-point lists, using the point's Kv both as
        /// its KFactor and to derive its curve length.
        /// </summary>
        public void CalculaAlineacionesMDTAlzado()
        {
   
            double pendienteAnterior;
            double pendienteSiguiente=0;
            double gordura;
            uint k = 0;

            AlineacionVertical aV;
            m_listaAlineacionesVerticales.Clear();

            foreach (double punto in m_listaPuntosPk)
            {
                aV = new AlineacionVertical();

                aV.Pk = new Brimeto.Vce.Alignment.Parameters.HorizontalDistance(m_listaPuntosPk[((int)k)]);
                aV.Cota = new Brimeto.Vce.Alignment.Parameters.Elevation(m_listaPuntosCota[(int)k]);

                // The length is |Kv * (outgoing grade - incoming grade)|; for example Kv 2000 with
                // grades -0.01 then 0.02 gives 2000 * 0.03 = 60. The first and last points get
                // length 0, so creaEjeAlzado adds them as plain vertices.
                if (k > 0 && k < m_listaPuntosCota.Count - 1)
                {
                    pendienteAnterior = (m_listaPuntosCota[(int)k] - m_listaPuntosCota[((int)k) - 1]) / (m_listaPuntosPk[(int)k] - m_listaPuntosPk[((int)k) - 1]);
                    pendienteSiguiente = (m_listaPuntosCota[((int)k) + 1] - m_listaPuntosCota[(int)k]) / (m_listaPuntosPk[((int)k) + 1] - m_listaPuntosPk[(int)k]);
                    gordura = m_listapuntosparametroKv[((int)k)] * (pendienteSiguiente - pendienteAnterior);

                    if (gordura < 0)
                        gordura = gordura * -1;

                    aV.Lon = new Brimeto.Vce.Alignment.Parameters.HorizontalDistance(gordura);
                }
                else
                    aV.Lon = new Brimeto.Vce.Alignment.Parameters.HorizontalDistance(0);
                aV.Kv = new Brimeto.Vce.Alignment.Parameters.KFactor(m_listapuntosparametroKv[(int)k]);

                m_listaAlineacionesVerticales.Add(aV);
                k = k + 1;
            }     
        }

        /// <summary>
        /// Must run after one of the reader or Calcula methods. It throws ImportException when
        /// there is no profile view; otherwise it adds a red VerticalAlignment and fills it from
        /// the alignment list.
        /// </summary>
        public void creaEjeAlzado(
            Brimeto.Vce.Interfaces.Client.IProject iProject,
            Brimeto.Sdk.UserInterfaces.IImportInformation importInformation,
            Brimeto.Vce.Data.RawData.RawDataBlock importedFile,
            string nombreFichero,
            Brimeto.Vce.Alignment.ProfileView pView)
        {           

            uint k=0;

            if (pView== null)
                throw new Brimeto.Vce.Data.Import.ImportException("ProfileView no disponible");

            Brimeto.Vce.Alignment.VerticalAlignment vA = (Brimeto.Vce.Alignment.VerticalAlignment)pView.Add(typeof(Brimeto.Vce.Alignment.VerticalAlignment));

            vA.Color = System.Drawing.Color.Red;


            string[] camposAlineacion = new string[4];

            foreach (AlineacionVertical aV in m_listaAlineacionesVerticales)
            {
                // The first entry contributes only the axis start, taken from m_PkInicial and
                // m_CotaInicial rather than from the entry itself; its Kv and Lon are never used.
                if (k == 0)
                {
                    vA.BeginningStation = m_PkInicial;
                    vA.BeginningElevation = m_CotaInicial;
                }
                if (k > 0)
                {
                    // A zero Kv or a zero length means no curve, so the point is added as a bare
                    // vertex; any other entry becomes a vertex with a vertical curve of length
                    // Lon.
                    if (0.0 == (double)aV.Kv || 0.0 == (double)aV.Lon)
                    {
                        vA.AppendVPI(aV.Pk, aV.Cota);
                    }
                    else
                    {
                        vA.AppendPIVC(aV.Pk, aV.Cota, aV.Lon);
                    }
                }
                // k only serves to tell the first entry from the rest, so stepping by 2 instead of
                // 1 does not change which entries are appended.
                k = k + 2;
            }
    
        return;
    }
}
}
