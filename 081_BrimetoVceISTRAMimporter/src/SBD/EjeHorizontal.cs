/*
 * Reads a horizontal road alignment from one of two text formats and then writes it into a
 * `HorizontalAlignment`. `leerFicheroLIN` reads tab-separated LIN rows and `leerFicheroVGP` reads
 * keyword rows from a VGP file. Each reader clears and refills the shared element list and sets
 * the reference point and start station. `crearEjePlanta` only reads that list and those values,
 * so one of the readers must run before it or the alignment gets no elements. Radii are kept as
 * absolute values, the turn side is kept in a separate direction field, and azimuths are stored as
 * bearings in grads.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Brimeto.Vce.Alignment;
using Brimeto.Vce.Alignment.Parameters;
using Brimeto.Vce.Geometry;
using Brimeto.Vce.Interfaces.Client;
using Brimeto.Vce.Interfaces.Units;
using Parameters = Brimeto.Vce.Alignment.Parameters;


namespace Brimeto.Vce.ISTRAM.importer.SBD
{
    /// <summary>
    /// Holds one horizontal alignment as a name, a reference point, a start station and an ordered
    /// list of line, arc and spiral elements.
    /// </summary>
    public class EjeHorizontal
    {
        private string _nombre;
        private Point3D _referencia;
        private double _pk_inicial;

        /// <summary>
        /// Order matters: `crearEjePlanta` reads the neighbours of each spiral, and RECTA rows in
        /// the VGP reader address elements by 1-based sector index.
        /// </summary>
        private List<AlineacionHorizontal> _alineaciones;

        public string Nombre { 
            get { return _nombre;  }
            set { _nombre = value; }
        }

        public Point3D PuntoReferencia
        {
            get { return _referencia; }
            set { _referencia = value; }
        }
        public double PkInicial
        {
            get { return _pk_inicial; }
            set { _pk_inicial = value; }
        }

        /// <summary>
        /// A fresh object has start station 0 and reference point at the origin. Calling
        /// `crearEjePlanta` on it only sets the header and adds no elements.
        /// </summary>
        public EjeHorizontal()
        {
            _alineaciones = new List<AlineacionHorizontal>();
            _pk_inicial = 0.0;
            _referencia = new Point3D(0.0, 0.0, 0.0);
        }

        /// <summary>
        /// Sets the alignment header from this object, then appends the stored elements in list
        /// order. Lines and arcs pass straight through. A spiral needs a start radius and an end
        /// radius, and it takes them from the elements before and after it.
        /// </summary>
        public void crearEjePlanta(Interfaces.Client.IProject iProject, Sdk.UserInterfaces.IImportInformation importInformation, Data.RawData.RawDataBlock importedFile, string nombreFichero, HorizontalAlignment ejePlanta)
        {
            // The reference location and station are set before any element is appended, so each
            // element is placed from this start.
            ejePlanta.GeometryType = AlignmentGeometryType.Alignment;
            ejePlanta.ReferenceLocation = PuntoReferencia; //Origen del eje
            ejePlanta.ReferenceStation = PkInicial;     //PK Inicial
            ejePlanta.Name = Nombre;
            Parameters.ArcRadius radio1, radio2;
            // `i` mirrors the foreach position so that `_alineaciones[i - 1]` and `_alineaciones[i
            // + 1]` are the true neighbours. It is incremented for every element, including
            // skipped ones.
            int i = 0;

            foreach (AlineacionHorizontal elemento in _alineaciones)
            {
                switch (elemento.Tipo)
                {
                    case AlineacionHorizontal.TIPO_RECTA:
                        ejePlanta.AppendLine(elemento.Azimut, elemento.Longitud);
                        break;
                    case AlineacionHorizontal.TIPO_ARCO:
                        ejePlanta.AppendArc(elemento.Azimut, elemento.Longitud, elemento.Radio, elemento.Direccion);
                        break;
                    case AlineacionHorizontal.TIPO_CLOTOIDE:
                        // The start radius is zero (coming from straight) when the spiral is first
                        // or the previous element turns the other way. Otherwise it is the
                        // previous element's radius. For example, arc R=300 Left followed by
                        // spiral Left gives `radio1` = 300.
                        if (i == 0 || _alineaciones[i - 1].Direccion != elemento.Direccion)
                            radio1 = (Parameters.ArcRadius)0.0;
                        else
                            radio1 = _alineaciones[i - 1].Radio;

                        // The end radius follows the same rule with the next element. For example,
                        // spiral Left followed by arc R=500 Left gives `radio2` = 500. A last
                        // element, or a next element turning the other way, gives zero.
                        if (_alineaciones.Count - 1 == i || _alineaciones[i + 1].Direccion != elemento.Direccion)
                            radio2 = (Parameters.ArcRadius)0.0;
                        else
                            radio2 = _alineaciones[i + 1].Radio;

                        // When the spiral is last and the previous element turns the other way,
                        // the end radius falls back to the spiral's own stored radius instead of
                        // zero.
                        if (_alineaciones.Count - 1 == i && i > 0 && _alineaciones[i - 1].Direccion != elemento.Direccion)
                            radio2 = elemento.Radio;

                        // A spiral whose start and end radii both come out zero is not appended at
                        // all. Later elements are still appended after it.
                        if ((double)radio2 != 0 || (double)radio1 != 0)
                        {
                            ejePlanta.AppendSpiral(elemento.Azimut, elemento.Longitud, radio1, radio2, elemento.Direccion);
                        }
                        break;
                    default:
                        break;
                }
                i++;
            }
            return;
        }


        /// <summary>
        /// Reads a LIN file where each accepted row is one element with nine tab-separated fields,
        /// and it always returns 1 when no exception occurs. Opening the reader throws if the path
        /// cannot be opened.
        /// </summary>
        public int leerFicheroLIN(string rutaFichero, Interfaces.Client.IProject project)
        {
            System.IO.StreamReader file = new System.IO.StreamReader(rutaFichero);

            try
            {
                string[] datos = new string[0];

                // The list is cleared before reading. If a row throws while parsing, the finally
                // block still closes the file and the list keeps the rows read so far.
                this._alineaciones.Clear();

                char[] delimiterChars = { '\t' };
                int numLineas = 0;
                bool isReferencia = false;

                //leer cada linea del fichero
                while (!file.EndOfStream)
                {
                    // `RemoveEmptyEntries` makes repeated tabs count as one separator. A row whose
                    // field count is not nine, or where any field fails to parse, is skipped
                    // silently.
                    datos = file.ReadLine().Trim().Split(delimiterChars, System.StringSplitOptions.RemoveEmptyEntries);

                    if (datos.Length == 9)
                    {
                        // Field order: integer code, Y, X, station, radius, azimuth, parameter,
                        // end radius, length. Note that Y comes before X.
                        if (int.TryParse(datos[0], out int tipo) &&
                            UtilidadesSBD.ParseDouble_Distance(datos[1], out double yref, project) &&
                            UtilidadesSBD.ParseDouble_Distance(datos[2], out double xref, project) &&
                            UtilidadesSBD.ParseDouble_Distance(datos[3], out double pkRef, project) &&
                            UtilidadesSBD.ParseDouble_Distance(datos[4], out double radio, project) &&
                            UtilidadesSBD.ParseDouble_Angle(datos[5], out double azimut) &&
                            UtilidadesSBD.ParseDouble_Distance(datos[6], out double parametro, project) &&
                            UtilidadesSBD.ParseDouble_Distance(datos[7], out double radioFin, project) &&
                            UtilidadesSBD.ParseDouble_Distance(datos[8], out double longitud, project))
                        {
                            // Only the first accepted row sets the start station and reference
                            // point. Later rows only add elements.
                            if (!isReferencia)
                            {
                                this.PkInicial = pkRef;
                                this.PuntoReferencia = new Point3D(xref, yref);
                                isReferencia = true;
                            }

                            AlineacionHorizontal alineacion = new AlineacionHorizontal();

                            // Type comes from radius and parameter. Both zero gives a line, zero
                            // parameter with a nonzero radius gives an arc, and any nonzero
                            // parameter gives a spiral. For example, radius 500 and parameter 0
                            // gives an arc; radius 0 and parameter 200 gives a spiral.
                            if (radio == 0.0 && parametro == 0.0)
                                alineacion.Tipo = AlineacionHorizontal.TIPO_RECTA;
                            else if (parametro == 0.0)
                                alineacion.Tipo = AlineacionHorizontal.TIPO_ARCO;
                            else
                                alineacion.Tipo = AlineacionHorizontal.TIPO_CLOTOIDE;

                            // The sign of the radius carries the turn side: positive is Left and
                            // negative is Right. Zero leaves the enum default.
                            if (radio > 0.0)
                                alineacion.Direccion = Direction.Left;
                            else if (radio < 0.0)
                                alineacion.Direccion = Direction.Right;
                            else
                                alineacion.Direccion = default(Direction);

                            // A spiral leaving a straight has radius 0, so its turn side is taken
                            // from the sign of its end radius instead.
                            if (alineacion.Tipo == AlineacionHorizontal.TIPO_CLOTOIDE)
                            {
                                if (alineacion.Direccion == default(Direction))
                                {
                                    if (radioFin > 0.0)
                                        alineacion.Direccion = Direction.Left;
                                    else if (radioFin < 0.0)
                                        alineacion.Direccion = Direction.Right;
                                }
                            }

                            // The radius is stored as an absolute value because the side is
                            // already in `Direccion`. For example, -250 becomes 250 with Right.
                            if (radio != 0.0)
                                alineacion.Radio = new Parameters.ArcRadius(Math.Abs(radio));
                            else
                                alineacion.Radio = new Parameters.ArcRadius(0.0);

                            Parameters.Bearing bearing = new Parameters.Bearing();
                            // The parsed angle is scaled by 200/π, treating it as radians and
                            // converting to grads, so 0.5π becomes 100.
                            bearing.SetValues(azimut / Math.PI * 200.0, AzimuthType.CentesimalNaturalRad);
                            bearing.NorthAzimuth = azimut / Math.PI * 200.0;
                            alineacion.Longitud = (Parameters.Distance)longitud;
                            alineacion.Azimut = new Parameters.Bearing(bearing);

                            this._alineaciones.Add(alineacion);

                            numLineas++;
                        }
                    }
                }
            }
            finally
            {
                // Closing in finally releases the file even when parsing throws.
                file.Close();
            }

            // The last accepted row is removed after reading. Four accepted rows leave three
            // elements, and a single row leaves an empty list while the reference point and
            // station stay set.
            if (this._alineaciones.Count > 0)
                this._alineaciones.RemoveAt(this._alineaciones.Count - 1);

            return 1;
        }

        /// <summary>
        /// Skips lines before `primeraLinea`, counted from 1, and then reads keyword rows until
        /// PUNCTUAL or end of file. It returns the count of lines consumed plus one. For example,
        /// PUNCTUAL on the tenth line returns 11.
        /// </summary>
        public ulong leerFicheroVGP(string rutaFichero, Interfaces.Client.IProject project, ulong primeraLinea)
        {
            System.IO.StreamReader file = new System.IO.StreamReader(rutaFichero);

            //skip header if exist
            ulong lineNumber = 1;
            try
            {
                // With `primeraLinea` 3, this reads two lines and leaves `lineNumber` at 3. A
                // value of 0 or 1 skips nothing.
                while (!file.EndOfStream && lineNumber < primeraLinea) { file.ReadLine(); lineNumber += 1; }

                string[] datos = new string[0];

                int sector;
                // These values carry over between rows. Type, radius and end radius come from the
                // latest COORDEN row, and the station and point come from the latest DATO row. The
                // next GEODATO row combines them, and before any COORDEN row the type defaults to
                // line (1).
                int tipoElemento = 1;
                double pkRef = 0, refX = 0, refY = 0, radio = 0, radioFin = 0;
                double pkFin, puntoX, puntoY, puntoRectaX, puntoRectaY;

                // Spaces and tabs both split fields, so a name containing a space changes the
                // token count and the NOMBRE row is ignored.
                char[] delimiterChars = { ' ', '\t' };

                this._alineaciones.Clear();

                //leer cada linea del fichero
                while (!file.EndOfStream)
                {
                    string linea = file.ReadLine().Trim();

                    lineNumber += 1;

                    datos = linea.Split(delimiterChars, StringSplitOptions.RemoveEmptyEntries);

                    if (datos.Length >= 1)
                    {
                        // The PUNCTUAL row ends the read, but it is still counted in `lineNumber`.
                        if (datos[0].ToUpper() == "PUNCTUAL")
                            break;

                        // Only a NOMBRE row with exactly four tokens is accepted, and its second
                        // token becomes the name.
                        if (datos[0].ToUpper().CompareTo("NOMBRE") == 0 && datos.Length == 4)
                        {
                            Nombre = datos[1];
                        }
                        else if (datos[0].ToUpper().CompareTo("COORDEN") == 0 && datos.Length == 7)
                        {
                            // A COORDEN row with seven tokens supplies the type code (fourth
                            // token), radius and end radius for the next GEODATO. Its third token
                            // is not read. Because the checks run left to right, the type code is
                            // already updated when a later radius field fails.
                            if (int.TryParse(datos[1], out sector) &&
                                int.TryParse(datos[3], out tipoElemento) &&
                                UtilidadesSBD.ParseDouble_Distance(datos[4], out radio, project) &&
                                UtilidadesSBD.ParseDouble_Distance(datos[5], out radioFin, project))
                            {
                                UtilidadesSBD.ParseDouble_Distance(datos[6], out double cota, project);
                            }
                        }
                        else if (datos[0].ToUpper().CompareTo("DATO") == 0 && datos.Length == 5)
                        {
                            // For every DATO row, the sector check comes last, so the start
                            // station and start point are overwritten whenever those fields parse.
                            // Only sector 1 also sets the alignment's reference point and start
                            // station.
                            if (int.TryParse(datos[1], out sector) &&
                                UtilidadesSBD.ParseDouble_Distance(datos[2], out pkRef, project) &&
                                UtilidadesSBD.ParseDouble_Distance(datos[3], out refY, project) &&
                                UtilidadesSBD.ParseDouble_Distance(datos[4], out refX, project) &&
                                sector == 1)
                            {
                                PuntoReferencia = new Point3D(refX, refY);
                                PkInicial = pkRef;
                            }
                        }
                        else if (datos[0].ToUpper().CompareTo("GEODATO") == 0 && datos.Length == 5)
                        {
                            // A GEODATO row gives the end station and end point of the element
                            // described by the latest COORDEN. Its start is the latest DATO
                            // station and point.
                            if (int.TryParse(datos[1], out sector) &&
                                UtilidadesSBD.ParseDouble_Distance(datos[2], out pkFin, project) &&
                                UtilidadesSBD.ParseDouble_Distance(datos[3], out puntoY, project) &&
                                UtilidadesSBD.ParseDouble_Distance(datos[4], out puntoX, project))
                            { 
                                AlineacionHorizontal alineacion = new AlineacionHorizontal();

                                // Type codes: 1 is a line, 4 is a spiral, and any other value is
                                // an arc.
                                if (tipoElemento == 1)
                                    alineacion.Tipo = AlineacionHorizontal.TIPO_RECTA;
                                else if (tipoElemento == 4)
                                    alineacion.Tipo = AlineacionHorizontal.TIPO_CLOTOIDE;
                                else
                                    alineacion.Tipo = AlineacionHorizontal.TIPO_ARCO;

                                // The side and absolute radius follow the same rules as in the LIN
                                // reader, including the end-radius fallback for spirals.
                                if (radio > 0.0)
                                    alineacion.Direccion = Direction.Left;
                                else if (radio < 0.0)
                                    alineacion.Direccion = Direction.Right;
                                else
                                    alineacion.Direccion = default(Direction);

                                if (alineacion.Tipo == AlineacionHorizontal.TIPO_CLOTOIDE)
                                {
                                    if (alineacion.Direccion == default(Direction))
                                    {
                                        if (radioFin > 0.0)
                                            alineacion.Direccion = Direction.Left;
                                        else if (radioFin < 0.0)
                                            alineacion.Direccion = Direction.Right;
                                    }
                                }

                                if (radio != 0.0)
                                    alineacion.Radio = new Parameters.ArcRadius(Math.Abs(radio));
                                else
                                    alineacion.Radio = new Parameters.ArcRadius(0.0);

                                // The azimuth is taken from the chord running from the latest DATO
                                // point to this end point.
                                double incY = puntoY - refY;
                                double incX = puntoX - refX;

                                double azimut = 0.0;
                                // Chords along an axis bypass `Atan2` and take the fixed radian
                                // values below. A zero-length chord gives 0.
                                if (incY == 0.0)
                                {
                                    if (incX == 0.0)
                                        azimut = 0.0; //orígen
                                    else if (incX > 0.0)
                                        azimut = Math.PI;
                                    else if (incX < 0.0)
                                        azimut = -Math.PI;
                                }
                                else if (incX == 0.0)
                                {
                                    if (incY > 0.0)
                                        azimut = 0.0;
                                    else if (incY < 0.0)
                                        azimut = Math.PI / 2.0;
                                }
                                else //es oblicua hay que calcular seni y coseno.
                                {
                                    // Oblique chords are negated, shifted by π/2 and wrapped into
                                    // 0 to 2π. For example, incX=1 and incY=1 give `Atan2`=π/4,
                                    // then -π/4, then -3π/4, then 5π/4, which is 250 grads.
                                    azimut = Math.Atan2(incY, incX);

                                    //cambiar unidades
                                    azimut = -azimut;
                                    azimut = azimut * 200 / Math.PI;
                                    azimut = azimut * Math.PI / 200;
                                    azimut -= Math.PI / 2;

                                    while (azimut < 0.0)
                                        azimut += Math.PI * 2.0;

                                    while (azimut > Math.PI * 2.0)
                                        azimut -= Math.PI * 2.0;
                                }

                                //Azimut en centésimas
                                azimut = azimut / Math.PI * 200.0;

                                Parameters.Bearing bearing = new Parameters.Bearing();
                                bearing.SetValues(azimut, AzimuthType.CentesimalNaturalRad);
                                bearing.NorthAzimuth = azimut;

                                alineacion.Azimut = new Parameters.Bearing(bearing);

                                // A spiral gets the library's `Tangent` bearing instead of the
                                // chord direction computed above.
                                if (alineacion.Tipo == AlineacionHorizontal.TIPO_CLOTOIDE)
                                    alineacion.Azimut = Parameters.Bearing.Tangent;

                                // Length is the station difference. For example, DATO at 1000 and
                                // GEODATO at 1250 give 250.
                                alineacion.Longitud = (Parameters.Distance)(pkFin - pkRef);

                                this._alineaciones.Add(alineacion);
                            }
                        }
                        else if (datos[0].ToUpper().CompareTo("RECTA") == 0 && datos.Length == 4)
                        {
                            // A RECTA row replaces the azimuth of an already added element. Here
                            // the chord runs from the RECTA point back to the latest DATO point,
                            // the reverse of the GEODATO chord.
                            if (int.TryParse(datos[1], out sector) &&
                                UtilidadesSBD.ParseDouble_Distance(datos[2], out puntoRectaY, project) &&
                                UtilidadesSBD.ParseDouble_Distance(datos[3], out puntoRectaX, project))
                            {
                                double incY = refY - puntoRectaY;
                                double incX = refX - puntoRectaX;

                                double azimut = 0.0;
                                if (incY == 0.0)
                                {
                                    if (incX == 0.0)
                                        azimut = 0.0; //orígen
                                    else if (incX > 0.0)
                                        azimut = Math.PI;
                                    else if (incX < 0.0)
                                        azimut = -Math.PI;
                                }
                                else if (incX == 0.0)
                                {
                                    if (incY > 0.0)
                                        azimut = 0.0;
                                    else if (incY < 0.0)
                                        azimut = Math.PI / 2.0;
                                }
                                else //es oblicua hay que calcular seni y coseno.
                                {
                                    azimut = Math.Atan2(incY, incX);

                                    //cambiar unidades
                                    azimut = azimut * 200 / Math.PI;
                                    // The offset applied here depends on the sign of the radius
                                    // from the latest COORDEN row. The value is then negated,
                                    // wrapped into 0 to 2π, and converted to grads like the
                                    // GEODATO azimuth.
                                    if (radio > 0.0)
                                        azimut -= Math.PI / 2;
                                    else
                                        azimut += Math.PI / 2;
                                    azimut -= Math.PI / 2;
                                    azimut = azimut * Math.PI / 200;
                                    azimut = -azimut;

                                    while (azimut < 0.0)
                                        azimut += Math.PI * 2.0;

                                    while (azimut > Math.PI * 2.0)
                                        azimut -= Math.PI * 2.0;
                                }

                                //Azimut en centésimas
                                azimut = azimut / Math.PI * 200.0;

                                Parameters.Bearing bearing = new Parameters.Bearing();
                                bearing.SetValues(azimut, AzimuthType.CentesimalNaturalRad);
                                bearing.NorthAzimuth = azimut;

                                // The sector is a 1-based index into the list, so it must lie
                                // between 1 and the number of elements added so far. Otherwise the
                                // list indexer throws and the read stops.
                                this._alineaciones[sector - 1].Azimut = new Parameters.Bearing(bearing);
                            }
                        }
                    }
                }
            }
            finally
            {
                // The file is closed even when the sector index or parsing throws.
                file.Close();
            }

            // Callers can use this returned line number to continue reading the same file after
            // the PUNCTUAL row.
            return lineNumber;
        }
    }
}
