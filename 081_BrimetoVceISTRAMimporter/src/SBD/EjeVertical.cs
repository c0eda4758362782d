/*
 * Builds a red vertical alignment (profile) inside a ProfileView from one of two text file
 * layouts. For the PRF layout, leerFicheroPRF parses tab-separated vertex rows into the parallel
 * point, slope and radius lists and into listaAlineaciones, and takes the start station and
 * elevation from the first valid row. creaEjeAlzado then turns that list into the alignment, so it
 * must run after the read. If any vertex has a nonzero radius, the list is rebuilt by
 * CalculaAlineacionesPorVertices from the stored lists. For the VGP layout, leerFicheroVGP reads
 * one block from a line offset and appends vertices straight to a new alignment, returning a line
 * count so the caller can resume.
 */
using System;
using System.Collections.Generic;

namespace Brimeto.Vce.ISTRAM.importer.SBD
{
    public class EjeVertical
    {
        private string m_nombre = "";
        private double cotaInicial = 0;
        private double pkInicial = 0;
        /// <summary>
        /// Entries that creaEjeAlzado consumes in order, where the first entry only triggers
        /// setting the start station and elevation.
        /// </summary>
        private List<AlineacionVertical> listaAlineaciones;

        /// <summary>
        /// Parallel lists with one entry per valid PRF row in file order, so index i refers to the
        /// same vertex in each. They stay null until leerFicheroPRF runs.
        /// </summary>
        private List<double> ptosX;
        private List<double> ptosY;
        /// <summary>
        /// Stored already divided by 100, so they are used directly as K factors.
        /// </summary>
        private List<double> radios;
        private List<double> pendientes;

        public string Nombre
        {
            get { return m_nombre; }
            set { m_nombre = value; }
        }

        public double CotaInicial
        {
            get { return cotaInicial; }
            set { cotaInicial = value; }
        }

        public double PkInicial
        {
            get { return pkInicial; }
            set { pkInicial = value; }
        }

        public EjeVertical()
        {
            listaAlineaciones = new List<AlineacionVertical>();
        }

        /// <summary>
        /// Precondition: leerFicheroPRF must have filled the lists, or ptosX is null and the loop
        /// throws. Produces one entry for each index i where the slope differs from the one at i-1.
        /// A run of equal slopes yields nothing, and a single row yields an empty list.
        /// </summary>
        public void CalculaAlineacionesPorVertices()
        {
            double puntoKilometrico = 0;
            double cota = 0;
            double p = 0;
            AlineacionVertical alineacionVertical;
            listaAlineaciones.Clear();
            double longitud;

            for (int i = 0; i < ptosX.Count; i++)
            {
                // Comparing each slope with the previous one locates a grade break. The break is
                // reported for the segment from vertex i-1 to vertex i.
                if (i > 0 && pendientes[i] != pendientes[i - 1])
                {
                    longitud = ptosX[i] - ptosX[i - 1];
                    // Example: x[i-1]=0, y[i-1]=100, slope 0.02, x[i]=200 gives longitud 200 and
                    // midpoint 100. The intercept is then 100 - 0*0.02 = 100, so the elevation is
                    // 0.02*100 + 100 = 102.
                    puntoKilometrico = ptosX[i - 1] + (ptosX[i] - ptosX[i - 1]) / 2;
                    // Intercept of the line through vertex i-1 with the slope of vertex i-1, so
                    // the elevation below is read on that incoming grade.
                    p = ptosY[i - 1] - ptosX[i - 1] * pendientes[i - 1];
                    cota = pendientes[i - 1] * puntoKilometrico + p;
                    alineacionVertical = new AlineacionVertical();
                    alineacionVertical.Pk = new Brimeto.Vce.Alignment.Parameters.HorizontalDistance(puntoKilometrico);
                    alineacionVertical.Cota = new Brimeto.Vce.Alignment.Parameters.Elevation(cota);
                    // The K factor comes from the earlier vertex of the pair, matching the slope
                    // used above.
                    alineacionVertical.Kv = new Brimeto.Vce.Alignment.Parameters.KFactor(radios[i - 1]);
                    alineacionVertical.Lon = new Brimeto.Vce.Alignment.Parameters.HorizontalDistance(longitud);
                    listaAlineaciones.Add(alineacionVertical);
                }
            }
        }

        /// <summary>
        /// Adds a new VerticalAlignment to pView and fills it from listaAlineaciones. An empty list
        /// leaves the alignment with no start and no vertices.
        /// </summary>
        public void creaEjeAlzado(Brimeto.Vce.Interfaces.Client.IProject iProject, Brimeto.Sdk.UserInterfaces.IImportInformation importInformation, Brimeto.Vce.Data.RawData.RawDataBlock importedFile, string nombreFichero, Brimeto.Vce.Alignment.ProfileView pView)
        {
            int c = 0;
            Brimeto.Vce.Alignment.VerticalAlignment p;

            p = (Brimeto.Vce.Alignment.VerticalAlignment)pView.Add(typeof(Brimeto.Vce.Alignment.VerticalAlignment));
            p.Color = System.Drawing.Color.Red;

            foreach (AlineacionVertical aV in listaAlineaciones)
            {
                // The first entry's own station and elevation are not used. The start comes from
                // pkInicial and cotaInicial, which leerFicheroPRF set from the first valid row.
                if (c == 0)
                {
                    p.BeginningStation = pkInicial;
                    p.BeginningElevation = (Brimeto.Vce.Alignment.Parameters.Elevation)cotaInicial;
                }
                if (c > 0)
                {
                    // A zero K factor or a zero length gives a plain vertex with no curve.
                    // Otherwise the curve is appended with its length. The non-short-circuit |
                    // evaluates both conversions, with the same result as ||.
                    if (0.0 == (double)aV.Kv | 0.0 == (double)aV.Lon)
                    {
                        p.AppendVPI(aV.Pk, aV.Cota);
                    }
                    else
                    {
                        p.AppendPIVC(aV.Pk, aV.Cota, aV.Lon);
                    }
                }
                c += 1;
            }              
        }

        /// <summary>
        /// Skips primeraLinea lines, then reads PUNTO records until INF_VERTICAL, SYMBPOINT or end
        /// of file. Each record is appended directly to a new alignment in pView. The return value
        /// counts lines from the start of the file, adjusted on SYMBPOINT, so it can be passed back
        /// as primeraLinea. The reader is closed in finally even if parsing throws.
        /// </summary>
        public ulong leerFicheroVGP(Brimeto.Vce.Interfaces.Client.IProject project, Brimeto.Sdk.UserInterfaces.IImportInformation importInformation, Brimeto.Vce.Data.RawData.RawDataBlock importedFile, string rutaFichero, Brimeto.Vce.Alignment.ProfileView pView, ulong primeraLinea)
        {
            char[] separadores = new char[2];
            string[] elementos = new string[0];
            double pk = 0;
            double cota = 0;
            double radioVertical = 0;
            int pel = 0;
            bool vLongitud = false;
            
            Brimeto.Vce.Alignment.VerticalAlignment p;
            System.IO.StreamReader sr = new System.IO.StreamReader(rutaFichero);
            ulong contLineas = 0;
            try
            {                
                // Reposicionar en la línea dónde comienza el eje vertical en el fichero
                while (!sr.EndOfStream && contLineas < primeraLinea)
                {
                    sr.ReadLine();
                    contLineas += 1;
                }

                // Tabs and spaces both split fields, and RemoveEmptyEntries collapses runs of
                // them, so column positions ignore padding.
                separadores[0] = '\t';
                separadores[1] = ' ';
                p = (Brimeto.Vce.Alignment.VerticalAlignment)pView.Add(typeof(Brimeto.Vce.Alignment.VerticalAlignment));
                p.Color = System.Drawing.Color.Red;
                vLongitud = false;                

                while (!sr.EndOfStream)
                {                  
                    elementos = sr.ReadLine().Trim().Split(separadores, StringSplitOptions.RemoveEmptyEntries);
                    contLineas += 1;
                    if (elementos.Length >= 1)
                    {
                        // The count already includes this terminator line, so resuming from the
                        // returned value starts after it.
                        if (elementos[0].ToUpper() == "INF_VERTICAL") break;
                        if (elementos[0].ToUpper() == "SYMBPOINT")
                        {
                            contLineas -= 2;
                            break;
                        }
                    }
                    if (elementos.Length != 0)
                    {
                        // Only records with exactly eight fields are used, read as int ID in field
                        // 1, station in field 2, elevation in field 6 and radius in field 7. Any
                        // parse failure silently skips the line.
                        if ((elementos[0].ToUpper().CompareTo("PUNTO") == 0) && (elementos.Length == 8))
                        {
                            if (int.TryParse(elementos[1], out pel))
                            {
                                if (UtilidadesSBD.ParseDouble_Distance(elementos[2], out pk, project))
                                {
                                    if (UtilidadesSBD.ParseDouble_Distance(elementos[6], out cota, project))
                                    {
                                        if (UtilidadesSBD.ParseDouble_Distance(elementos[7], out radioVertical, project))
                                        {
                                            // The first valid PUNTO becomes the alignment's start
                                            // and adds no vertex. The flag stays set for every
                                            // later record.
                                            if (!vLongitud)
                                            {
                                                p.BeginningStation = pk;
                                                p.BeginningElevation = (Brimeto.Vce.Alignment.Parameters.Elevation)cota;
                                                vLongitud = true;
                                                continue;
                                            }
                                            if (0.0 != radioVertical)
                                            {
                                                // The radius is appended as its absolute value, so a
                                                // negative sign in the file has no effect here.
                                                p.AppendPIVA((Brimeto.Vce.Alignment.Parameters.HorizontalDistance)pk, (Brimeto.Vce.Alignment.Parameters.Elevation)cota, (Brimeto.Vce.Alignment.Parameters.Distance)(radioVertical < 0.0 ? -radioVertical : radioVertical));
                                                continue;
                                            }
                                            // A zero radius gives a plain vertex with no curve.
                                            p.AppendVPI((Brimeto.Vce.Alignment.Parameters.HorizontalDistance)pk, (Brimeto.Vce.Alignment.Parameters.Elevation)cota);
                                        }
                                    }
                                }
                            }
                        }
                    }
                }

               
            }
            finally
            {
                sr.Close();
            }
            // At end of file this is the total number of lines in the file.
            return contLineas;
        }

        /// <summary>
        /// Each call discards earlier lists and alignments, so the result reflects only this file.
        /// The reader is closed in finally if a parse throws.
        /// </summary>
        public void leerFicheroPRF(string rutaFichero, Brimeto.Vce.Interfaces.Client.IProject project)
        {
            System.IO.StreamReader sr = new System.IO.StreamReader(rutaFichero);
            try
            {
                string[] fields = new string[0];
                char[] separators = new char[1];
                // Tab is the only separator, so a space inside a field does not split it.
                separators[0] = '\t';
                bool primero = true;

                ptosX = new List<double>();
                ptosY = new List<double>();
                pendientes = new List<double>();
                radios = new List<double>();
                listaAlineaciones.Clear();

                while (!sr.EndOfStream)
                {
                    fields = sr.ReadLine().Trim().Split(separators, StringSplitOptions.RemoveEmptyEntries);
                    int punto;
                    double x;
                    double y;

                    double pendiente;
                    double r;
                    
                    // Rows need exactly nine fields: int point number, station, elevation, slope
                    // (field 6, parsed without distance conversion), radius and length. A failed
                    // parse drops the whole row, keeping the four lists aligned.
                    if (fields.Length == 9)
                    {
                        if (int.TryParse(fields[0], out punto))
                        {
                            if (UtilidadesSBD.ParseDouble_Distance(fields[1], out x, project))
                            {
                                if (UtilidadesSBD.ParseDouble_Distance(fields[2], out y, project))
                                {
                                    if (UtilidadesSBD.ParseDouble(fields[6], out pendiente))
                                    {
                                        if (UtilidadesSBD.ParseDouble_Distance(fields[7], out r, project))
                                        {
                                            if (UtilidadesSBD.ParseDouble_Distance(fields[8], out double longitud, project))
                                            {
                                                ptosX.Add(x);
                                                ptosY.Add(y);
                                                pendientes.Add(pendiente);
                                                // Example: a radius of 5000 is stored as K factor
                                                // 50.
                                                radios.Add(r / 100);

                                                // Only the first accepted row sets the start, which
                                                // creaEjeAlzado later applies to the alignment.
                                                if (primero)
                                                {
                                                    pkInicial = x;
                                                    cotaInicial = y;
                                                    primero = false;
                                                }

                                                // PIV
                                                AlineacionVertical alineacionVertical = new AlineacionVertical();
                                                // One vertex per row, using the row's own station,
                                                // elevation, K factor and length.
                                                alineacionVertical.Kv = new Brimeto.Vce.Alignment.Parameters.KFactor(r / 100);
                                                alineacionVertical.Pk = new Brimeto.Vce.Alignment.Parameters.HorizontalDistance(x);
                                                alineacionVertical.Cota = new Brimeto.Vce.Alignment.Parameters.Elevation(y);
                                                alineacionVertical.Lon = new Brimeto.Vce.Alignment.Parameters.HorizontalDistance(longitud);
                                                listaAlineaciones.Add(alineacionVertical);                                                
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }

                // When every radius is zero, the per-row vertex list is kept, and creaEjeAlzado
                // appends each vertex without a curve.
                bool hayRadios = false;
                foreach (double radioPtoRotura in radios)
                {
                    if (radioPtoRotura != 0.0)
                    {
                        hayRadios = true;
                        break;
                    }
                }
                // Any nonzero radius replaces the per-row list with grade-break entries built from
                // the parallel lists.
                if (hayRadios)
                {
                    listaAlineaciones.Clear();
                    CalculaAlineacionesPorVertices();
                }

                return;
            }
            finally
            {
                sr.Close();
            }
        }        
             
    }
}
