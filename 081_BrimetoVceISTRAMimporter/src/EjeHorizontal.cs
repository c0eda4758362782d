/*
 * Holds a horizontal road axis as an ordered list of line, arc and spiral elements and builds that
 * list from one of three line-based text files: the ALI, EJE and ASC readers. Each reader clears
 * the list, takes the reference point and start station from the file, and converts azimuths from
 * a 400-unit circle to degrees. The EJE and ASC readers set each element's length when the next
 * row arrives and then drop the last row's element. crearEjePlanta then walks the filled list in
 * order and writes it into a HorizontalAlignment, looking at neighbouring elements to choose
 * spiral end radii.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Brimeto.Vce.Alignment;
using Brimeto.Vce.Alignment.Parameters;
using Brimeto.Vce.Data.RawData;
using Brimeto.Vce.Geometry;
using Brimeto.Vce.Interfaces.Client;
using Brimeto.Vce.Interfaces.Units;

namespace Brimeto.Vce.ISTRAM.importer
{
    /// <summary>
    /// Elements are stored in file order, and that order matters: crearEjePlanta and
    /// corregirSecuenciaEnlace read each element's previous and next neighbours.
    /// </summary>
    public class EjeHorizontal
    {
        string nombreEje;
        /// <summary>
        /// Start point of the axis. The EJE and ASC readers set it from the first row they accept;
        /// the ALI reader sets it while the list is still empty.
        /// </summary>
        Point3D puntoReferencia;
        /// <summary>
        /// Station at the reference point. leerFicheroALI parses straight into this field through
        /// an out argument, and falls back to 0 when that fails.
        /// </summary>
        double pK_Inicial;
        /// <summary>
        /// Created in the constructor and only cleared afterwards, so the reading methods can index
        /// it without a null check.
        /// </summary>
        List<AlineacionHorizontal> alineaciones;

        public string Nombre
        {
            get { return nombreEje; }
            set { nombreEje = value; }
        }
        public Point3D PuntoReferencia
        {
            get { return puntoReferencia; }
            set { puntoReferencia = value; }
        }
        public double PkInicial
        {
            get { return pK_Inicial; }
            set { pK_Inicial = value; }
        }

        /// <summary>
        /// Empties the list but keeps the list object, so addAlineacion keeps working afterwards.
        /// </summary>
        public void vaciaAlineaciones()
        {
            if (alineaciones != null)
                alineaciones.Clear();
        }

        public int numeroAlineaciones()
        {
            if (alineaciones == null) return 0;
            return alineaciones.Count;
        }

        public void addAlineacion(AlineacionHorizontal aH)
        {
            if (alineaciones == null) return;
            alineaciones.Add(aH);
        }
        /// <summary>
        /// The index is unsigned, so it can't be negative; an index at or past Count returns null
        /// instead of throwing.
        /// </summary>
        public AlineacionHorizontal getAlineacion(uint numeroAlineacion)
        {
            if (alineaciones == null) return null;
            if (numeroAlineacion < alineaciones.Count)
                return alineaciones[(int)numeroAlineacion];
            return null;
        }
        /// <summary>
        /// Defaults are a resource-based name, the origin point, station 0 and an empty element
        /// list.
        /// </summary>
        public EjeHorizontal()
        {
            nombreEje = Strings.defectoEjeH;
            puntoReferencia = new Point3D(0, 0, 0);
            pK_Inicial = 0;
            alineaciones = new List<AlineacionHorizontal>();
            return;
        }
        //metodo para crear el eje en planta
        public void crearEjePlanta(IProject iProject, Brimeto.Sdk.UserInterfaces.IImportInformation importInformation, RawDataBlock importedFile, string nombreFichero, HorizontalAlignment ejePlanta)
        {
            int index = 0;//en el index nos indica en que posicion nos encontramos en la lista que tenemos de alineaciones.

            //un trozo de eje en planta es una serie de tramos de elementos que son de distinto tipo como rectas, arcos y espirales cada uno de esos
            //elementos tiene que tener un radio, y no podemos borrar esa información cuando hagamos un arco, aunque este no se ejecute.

            ejePlanta.GeometryType = AlignmentGeometryType.Polyline;
            ejePlanta.Name = Nombre;
            ejePlanta.ReferenceLocation = PuntoReferencia;
            ejePlanta.ReferenceStation = PkInicial;

            ArcRadius radioAux, radioPosterior;
            // index counts every element, whatever its type, so alineaciones[index] is always the
            // element aH in this loop.
            foreach (AlineacionHorizontal aH in alineaciones)
            {
                switch (aH.Tipo)
                {
                    // A line uses only its azimuth and length; its stored radius (infinite from
                    // the readers) is not passed.
                    case 0:
                        ejePlanta.AppendLine(aH.Azimut, aH.Longitud);
                        break;
                    case 1:
                        ejePlanta.AppendArc(aH.Azimut, aH.Longitud, aH.Radio, aH.Direccion);
                        break;
                    // A spiral takes its start radius from the previous element and its end radius
                    // from the next element, but only when that neighbour turns the same way;
                    // otherwise that end is straight (infinite radius). Example: line (None),
                    // spiral (Right), arc (Right, 300). This gives start infinite and end 300, so
                    // the curve goes from straight into the 300 arc.
                    case 2:
                        if (index==0 || alineaciones[index - 1].Direccion != aH.Direccion)
                            radioAux = (ArcRadius)Distance.Infinite;
                        else
                            radioAux = alineaciones[index - 1].Radio;
                        // The Count - 1 test comes first, so the last element never reads a next
                        // neighbour that isn't there.
                        if (alineaciones.Count - 1 == index || alineaciones[index + 1].Direccion != aH.Direccion)
                            radioPosterior = (ArcRadius)Distance.Infinite;
                        else
                            radioPosterior = alineaciones[index + 1].Radio; ;

                        // A final spiral whose previous element turns the other way ends at its
                        // own stored radius instead of at straight.
                        if (alineaciones.Count - 1 == index && alineaciones[index - 1].Direccion != aH.Direccion)
                            radioPosterior = aH.Radio;
                        //ESPIRAL DE TRANSICION
                        if ((double)radioPosterior != Distance.Infinite ||
                            (double)radioAux != Distance.Infinite)
                            ejePlanta.AppendSpiral(aH.Azimut, aH.Longitud, radioAux, radioPosterior, aH.Direccion);
                        break;
                }
                index++;
            }
        }

        /// <summary>
        /// Reads an ALI file line by line. Blank lines and lines starting with '*' are skipped. A
        /// single-field line gives the start station, and a nine-field line gives one element.
        /// Lines with any other field count are ignored.
        /// </summary>
        public void leerFicheroALI(string rutaFichero, IProject project)
        {
            using (StreamReader fileReader = new StreamReader(rutaFichero))
            {
                double pkAux, xAux, yAux, azimutAux, radioActualAux, radioAux, longitudAux;
                alineaciones.Clear();
                Nombre = AssemblyContext.GetResourceString("", true);
                // Only single spaces are delimiters. RemoveEmptyEntries lets runs of spaces
                // separate fields, but tabs stay inside a field.
                char[] delimitador = new char[] { ' ' };
                while (!fileReader.EndOfStream)
                {
                    String currLine = fileReader.ReadLine().Trim();
                    if (currLine.Length >= 1 && '*' != currLine[0])
                    {
                        // Nine-field layout as read below: 0 type code, 1 length, 2 X, 3 Y, 4
                        // station, 5 current radius, 6 azimuth, 7 radius. Only the type, length,
                        // X, Y, azimuth and radius end up in the element.
                        string[] fields = currLine.Split(delimitador, StringSplitOptions.RemoveEmptyEntries);
                        if (1 == fields.Length) //Si solo tiene un campo
                        {
                            // A later single-field line overwrites the start station again, so the
                            // last such line in the file wins.
                            if (!Utilidades.ParseDouble_Distance(fields[0], out pK_Inicial, project))
                                pK_Inicial = 0;
                        }
                        else if (9 == fields.Length)
                        {
                            short tipoLinea;
                            // The parse results are not checked here. A field that fails to parse
                            // leaves its variable at the value the parse method returns for
                            // failure.
                            short.TryParse(fields[0], out tipoLinea);
                            Utilidades.ParseDouble_Distance(fields[4], out pkAux, project);
                            Utilidades.ParseDouble_Distance(fields[2], out xAux, project);
                            Utilidades.ParseDouble_Distance(fields[3], out yAux, project);
                            Utilidades.ParseDouble_Angle(fields[6], out azimutAux);
                            Utilidades.ParseDouble_Distance(fields[5], out radioActualAux, project);
                            Utilidades.ParseDouble_Distance(fields[7], out radioAux, project);
                            Utilidades.ParseDouble_Distance(fields[1], out longitudAux, project);
                            // Converts from a 400-unit circle to degrees: for example 100 becomes
                            // 90 and 250 becomes 225.
                            azimutAux = azimutAux / 400 * 360;
                            Bearing bearingAux = new Bearing();
                            bearingAux.SetValues(azimutAux, AzimuthType.ClockwiseAzimuth);
                            bearingAux.NorthAzimuth = azimutAux;
                            // This runs before the type switch. If the first rows hit the default
                            // case, nothing is added and the next row sets the point again.
                            if (alineaciones.Count == 0)//BASTA CON CALCULAR LAS COORDENADAS INCIALES CON EL PRIMER ELEMENTO DE LA GEOMENTRIA
                                PuntoReferencia = new Point3D(xAux, yAux);
                            AlineacionHorizontal ali = new AlineacionHorizontal();
                            // Spiral direction comes only from the type code: entrance and double
                            // spirals are Left, exit and transition spirals are Right. The file's
                            // radius sign is not used.
                            switch ((TipoAlineacionHorizontalISPOL)tipoLinea)
                            {
                                case TipoAlineacionHorizontalISPOL.RECTA:
                                    {
                                        ali.Azimut = new Bearing(bearingAux);
                                        ali.Direccion = Direction.None;
                                        ali.Tipo = (byte)TipoAlineacionHorizontal.RECTA;
                                        // Straights get an infinite radius, so a neighbouring
                                        // spiral that copies it gets a straight end.
                                        ali.Radio = new ArcRadius(Distance.Infinite);
                                        ali.Longitud = new Distance(longitudAux);
                                    }
                                    break;
                                case TipoAlineacionHorizontalISPOL.ARCO_DERECHO:
                                    ali.Azimut = new Bearing(bearingAux);
                                    ali.Radio = new ArcRadius(radioAux);
                                    ali.Longitud = new Distance(longitudAux);
                                    ali.Direccion = Direction.Right;
                                    ali.Tipo = (byte)TipoAlineacionHorizontal.ARCO;
                                    break;
                                case TipoAlineacionHorizontalISPOL.ARCO_IZQUIERDO:
                                    ali.Azimut = new Bearing(bearingAux);
                                    ali.Radio = new ArcRadius(radioAux);
                                    ali.Longitud = new Distance(longitudAux);
                                    ali.Direccion = Direction.Left;
                                    ali.Tipo = (byte)TipoAlineacionHorizontal.ARCO;
                                    break;
                                case TipoAlineacionHorizontalISPOL.ESPIRAL_ENTRADA:
                                    ali.Azimut = new Bearing(bearingAux);
                                    ali.Radio = new ArcRadius(radioAux);
                                    ali.Longitud = new Distance(longitudAux);
                                    ali.Direccion = Direction.Left;
                                    ali.Tipo = (byte)TipoAlineacionHorizontal.ESPIRAL;
                                    break;
                                case TipoAlineacionHorizontalISPOL.ESPIRAL_SALIDA:
                                    ali.Azimut = new Bearing(bearingAux);
                                    ali.Radio = new ArcRadius(radioAux);
                                    ali.Longitud = new Distance(longitudAux);
                                    ali.Direccion = Direction.Right;
                                    ali.Tipo = (byte)TipoAlineacionHorizontal.ESPIRAL;
                                    break;
                                case TipoAlineacionHorizontalISPOL.ESPIRAL_DOBLE:
                                    ali.Azimut = new Bearing(bearingAux);
                                    ali.Radio = new ArcRadius(radioAux);
                                    ali.Longitud = new Distance(longitudAux);
                                    ali.Direccion = Direction.Left;
                                    ali.Tipo = (byte)TipoAlineacionHorizontal.ESPIRAL;
                                    break;
                                case TipoAlineacionHorizontalISPOL.ESPIRAL_TRANSICION:
                                    ali.Azimut = new Bearing(bearingAux);
                                    ali.Radio = new ArcRadius(radioAux);
                                    ali.Longitud = new Distance(longitudAux);
                                    ali.Direccion = Direction.Right;
                                    ali.Tipo = (byte)TipoAlineacionHorizontal.ESPIRAL;
                                    break;
                                default:
                                    // An unknown type code skips Add, so the row adds nothing
                                    // except a possible reference point.
                                    continue;
                            }
                            alineaciones.Add(ali);
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Reads an EJE file with six-field rows: station, X, Y, azimuth and two radius fields. The
        /// first column becomes the station and the next two become the point. It returns 1
        /// whenever the file could be read.
        /// </summary>
        public int leerFicheroEJE(string rutaFichero, IProject project)
        {
            using (StreamReader fileReader = new StreamReader(rutaFichero))
            {
                double fieldX, fieldY, fieldZ, fieldAz, fieldRadio, fieldRadio2;
                double pkActual = 0;
                int alineacionesCorrectas = 0;
                bool hayCoordsIncio = false;        //Indica si se han consultado las coordeandas de inicio del eje
                this.alineaciones.Clear();
                string[] fields = new string[0];
                Char[] delimiter = new Char[] { ' ', '\t' };
                Nombre = AssemblyContext.GetResourceString("", true);
                while (!fileReader.EndOfStream)
                {
                    // Tabs and spaces both separate fields here.
                    fields = fileReader.ReadLine().Trim().Split(delimiter, StringSplitOptions.RemoveEmptyEntries);
                    if (6 == fields.Length) //Cada iteración es indepediente y nos permite que el fichero recibido tenga comentarios al final del fichero
                    {
                        // The nested parses mean a row only counts if all six fields parse; a row
                        // that fails any parse is skipped whole.
                        if (Utilidades.ParseDouble_Distance(fields[0], out fieldX, project))//Asigna valores del estacionamiento
                        {
                            if (Utilidades.ParseDouble_Distance(fields[1], out fieldY, project))
                            {
                                if (Utilidades.ParseDouble_Distance(fields[2], out fieldZ, project))
                                {
                                    if (Utilidades.ParseDouble_Angle(fields[3], out fieldAz))
                                    {
                                        if (Utilidades.ParseDouble_Distance(fields[4], out fieldRadio, project))
                                        {
                                            if (Utilidades.ParseDouble_Distance(fields[5], out fieldRadio2, project))
                                            {
                                                // Only the first accepted row sets the start station
                                                // and reference point; fieldY and fieldZ become the
                                                // point's X and Y.
                                                if (!hayCoordsIncio)
                                                {
                                                    hayCoordsIncio = true;
                                                    this.pK_Inicial = fieldX;
                                                    this.puntoReferencia = new Point3D(fieldY, fieldZ);
                                                }
                                                //Creamos y rellenamos objeto alineación horizontal
                                                AlineacionHorizontal curAlineacion = new AlineacionHorizontal();
                                                // Type comes from which radius fields are zero: both
                                                // zero gives a line, only the first zero gives an
                                                // arc, and any non-zero first field gives a spiral.
                                                // For example, 0 and 0 gives a line, while 0 and
                                                // -400 gives a left arc of radius 400.
                                                if (0 == fieldRadio && 0 == fieldRadio2)
                                                    curAlineacion.Tipo = 0; //Tipo0 es Line
                                                else if (0 == fieldRadio)
                                                    curAlineacion.Tipo = 1; //Tipo1 es Arc
                                                else
                                                    curAlineacion.Tipo = 2;
                                                // Only the sign of the second radius field sets the
                                                // direction; its absolute value becomes the stored
                                                // radius.
                                                if(0 < fieldRadio2)
                                                    curAlineacion.Direccion = Direction.Right;
                                                else if (0 > fieldRadio2)
                                                    curAlineacion.Direccion = Direction.Left;
                                                else
                                                    curAlineacion.Direccion = Direction.None;
                                                // A spiral with no signed radius copies the
                                                // direction of the element accepted just before it.
                                                if (curAlineacion.Tipo == 2 && curAlineacion.Direccion == Direction.None)
                                                    curAlineacion.Direccion = this.alineaciones[alineacionesCorrectas - 1].Direccion;
                                                if (0 != fieldRadio2)
                                                    curAlineacion.Radio = new ArcRadius(Math.Abs(fieldRadio2));
                                                else
                                                    curAlineacion.Radio = new ArcRadius(Distance.Infinite);
                                                Bearing curBearing = new Bearing();
                                                curBearing.SetValues(fieldAz / 400 * 360, AzimuthType.ClockwiseAzimuth);
                                                curBearing.NorthAzimuth = fieldAz / 400 * 360;
                                                curAlineacion.Azimut = new Bearing(curBearing);
                                                // Each row's length is unknown until the next row's
                                                // station arrives, so the element starts at 0. The
                                                // previous element then gets the station gap. For
                                                // example, stations 0, 120 and 300 give lengths 120
                                                // and 180.
                                                curAlineacion.Longitud = (Distance)0.0;
                                                if (0 != alineacionesCorrectas)
                                                    this.alineaciones[alineacionesCorrectas - 1].Longitud = (Distance)(fieldX - pkActual);
                                                this.alineaciones.Add(curAlineacion);
                                                // pkActual is the last accepted station, which the
                                                // next row measures its gap from.
                                                pkActual = fieldX;
                                                alineacionesCorrectas += 1;
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            // The last row only marks where the previous element ends, so its zero-length element
            // is removed.
            if (this.alineaciones.Count > 0)
                this.alineaciones.RemoveAt(this.alineaciones.Count - 1);
            return 1;
        }

        /// <summary>
        /// Gives spirals that have no direction the direction of a neighbour. The first element
        /// looks at the next one, the last looks at the previous one, and elements in between use
        /// the previous one unless it is None, then the next one. Elements are changed in list
        /// order, so a spiral fixed here can pass its direction on to the spiral after it.
        /// </summary>
        void corregirSecuenciaEnlace()
        {
            int current = 0;
            foreach (AlineacionHorizontal aH in alineaciones)
            {
                if (2 == aH.Tipo
                    && Direction.None == aH.Direccion)
                {
                    if (0 == current)
                    {
                        aH.Direccion = alineaciones[current + 1].Direccion;
                    }
                    else if (alineaciones.Count - 1 == current)
                    {
                        aH.Direccion = alineaciones[current - 1].Direccion;
                    }
                    else
                    {
                        Direction dirAnt = alineaciones[current - 1].Direccion;
                        if (Direction.None == dirAnt)
                        {
                            aH.Direccion = alineaciones[current + 1].Direccion;
                        }
                        else
                        {
                            aH.Direccion = alineaciones[current - 1].Direccion;
                        }
                    }
                }
                current += 1;
            }
            return;
        }

        /// <summary>
        /// Reads an ASC file with seven-field rows. Field 1 is the station, 2 the signed radius, 3
        /// and 4 the X and Y, 5 the azimuth and 6 the spiral parameter. It returns 1 whenever the
        /// file could be read.
        /// </summary>
        public int leerFicheroASC(string rutaFichero, IProject project)
        {
            using (StreamReader fileReader = new StreamReader(rutaFichero))
            {
                double fOffsetPk = 0;
                bool fieldOk0, fieldOk1, fieldOk2, fieldOk3, fieldOk4, fieldOk5, hayCoordsInicio = false;
                this.alineaciones.Clear();
                Nombre = AssemblyContext.GetResourceString("", true);
                while (!fileReader.EndOfStream)
                {
                    string[] fields = new string[10];
                    fields = fileReader.ReadLine().Trim().Split(new char[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries);
                    if (7 == fields.Length)
                    {
                        double fieldPk = 0, fieldX = 0, fieldY = 0, fieldLongitud = 0, fieldAz = 0, fieldRadio = 0, fieldRadio2 = 0;
                        fieldOk0 = Utilidades.ParseDouble_Distance(fields[2], out fieldRadio, project);
                        fieldOk5 = Utilidades.ParseDouble_Distance(fields[3], out fieldX, project);
                        fieldOk1 = Utilidades.ParseDouble_Distance(fields[4], out fieldY, project);
                        fieldOk2 = Utilidades.ParseDouble_Angle(fields[5], out fieldAz);
                        fieldOk3 = Utilidades.ParseDouble_Distance(fields[6], out fieldLongitud, project);
                        // The station field is checked separately below, because it may be a plain
                        // distance or two parts joined by '/'.
                        if (fieldOk0 == true && fieldOk1 == true && fieldOk2 == true && fieldOk3 == true && fieldOk5 == true)
                        {
                            double fieldEstacion;

                            // When the station is not a plain distance, it must split on '/' into
                            // exactly two parts that both parse. Utilidades.getPK then combines
                            // them; otherwise the row is skipped.
                            if (!Utilidades.ParseDouble_Distance(fields[1], out fieldEstacion, project))
                            {
                                char[] delim = new Char[1];
                                delim[0] = '/';
                                string[] fieldsEsta = new string[1];
                                fieldsEsta = fields[1].Split(delim, StringSplitOptions.RemoveEmptyEntries);

                                if (2 != fieldsEsta.Length)
                                    continue;
                                fieldOk0 = Utilidades.ParseDouble_Distance(fieldsEsta[0], out fieldPk, project);
                                fieldOk4 = Utilidades.ParseDouble_Distance(fieldsEsta[1], out fieldRadio2, project);
                                if (false == fieldOk0)
                                    continue;
                                if (false == fieldOk4)
                                    continue;
                                fieldEstacion = Utilidades.getPK(fieldsEsta[0], fieldsEsta[1], project);
                            }
                            if (false == hayCoordsInicio)
                            {
                                hayCoordsInicio = true;
                                this.pK_Inicial = fieldEstacion;
                                this.puntoReferencia = new Point3D(fieldX, fieldY);
                            }
                            AlineacionHorizontal curAlineacion = new AlineacionHorizontal();
                            // Here the type comes from the radius and field 6: both zero gives a
                            // line, field 6 zero with a radius gives an arc, and field 6 non-zero
                            // gives a spiral.
                            if (0 == fieldRadio && 0 == fieldLongitud)         //Si radio y longitud 0 -> recta
                                curAlineacion.Tipo = 0;
                            else if (0 == fieldLongitud)
                                curAlineacion.Tipo = 1;
                            else
                                curAlineacion.Tipo = 2;
                            // The sign of the radius sets the direction, so a spiral with radius 0
                            // gets None; corregirSecuenciaEnlace fills it in after the whole file
                            // is read.
                            if (0 < fieldRadio)
                                curAlineacion.Direccion = Direction.Right;
                            else if (0 > fieldRadio)
                                curAlineacion.Direccion = Direction.Left;
                            else
                                curAlineacion.Direccion = Direction.None;
                            if (0 != fieldRadio)
                                curAlineacion.Radio = new ArcRadius(Math.Abs(fieldRadio));
                            else
                                curAlineacion.Radio = new ArcRadius(Distance.Infinite);
                            Bearing curBearing = new Bearing();
                            curBearing.SetValues(fieldAz / 400 * 360, AzimuthType.ClockwiseAzimuth);
                            curBearing.NorthAzimuth = fieldAz / 400 * 360;
                            curAlineacion.Azimut = new Bearing(curBearing);
                            curAlineacion.Longitud = (Distance)0.0;

                            // As in the EJE reader, the previous element's length is this station
                            // minus the previous accepted one. fOffsetPk starts at 0 but is only
                            // used once an element exists.
                            if (false == this.alineaciones.Count.Equals(0))
                                this.alineaciones[this.alineaciones.Count - 1].Longitud = (Distance)(fieldEstacion - fOffsetPk);
                            this.alineaciones.Add(curAlineacion);
                            fOffsetPk = fieldEstacion;
                        }
                    }
                }
            }
            // Directions are fixed while the last row's element is still in the list, so a spiral
            // before it can borrow that element's direction before it is removed.
            corregirSecuenciaEnlace();
            if (this.alineaciones.Count > 0)
                this.alineaciones.RemoveAt(this.alineaciones.Count - 1);
            return 1;
        } 
    }
}
