/*
 * Works out which layout an import file uses by reading its first lines, splitting each line on
 * spaces and tabs, and testing which fields parse as invariant-culture numbers. It also parses
 * numbers and combines two strings into one number. The ASC and RAS checkers open the file
 * themselves and read at most 25 lines. They return on the first line whose field pattern matches,
 * or NO_RECONOCIDO. The TXT checker instead classifies one line that its caller has already split.
 * Every numeric test goes through ParseDouble, and the distance parser and getPK need an IProject
 * for its linear unit converter.
 */
using System;
using System.Globalization;
using System.IO;
using Brimeto.Vce.Interfaces.Units;
using Brimeto.Vce.Interfaces.Client;

namespace Brimeto.Vce.ISTRAM.importer
{
  
    /// <summary>
    /// Holds only static members and keeps no state between calls.
    /// </summary>
    public class Utilidades
    {
        /// <summary>
        /// Result type of compruebaFicheroASC; MAXIMO_LINEAS_COMPROBAR is not a result but is cast
        /// to int as the number of lines scanned.
        /// </summary>
        public enum tipoFicheroASC{
            NO_RECONOCIDO = 0,
            PLANTA_INROADS = 1,
	        ALZADO_INROADS = 2,
	        MAXIMO_LINEAS_COMPROBAR = 25
        };
        /*******************************************************************************************************/
        public enum tipoFicheroRAS
        {
	        NO_RECONOCIDO = 0,
            ALZADO_ISPOL = 1,
	        ALZADO_MDT = 2,
	        /// <summary>
	        /// Cast to int as the scan limit of compruebaFicheroRAS, which never returns this
	        /// member.
	        /// </summary>
	        MAXIMO_LINEAS_COMPROBAR = 25
        };
        /*******************************************************************************************************/
        public enum tipoFicheroTXT
        {
	        NO_RECONOCIDO = 0,
	        PLANTA_CARTOMAP = 1,
	        ALZADO_CARTOMAP = 2,
	        PERFILES_CARTOMAP = 3,
	        PERFILES_INROADS = 4,
	        /// <summary>
	        /// comprobarLineaFicheroTXT never returns this member.
	        /// </summary>
	        MAXIMO_LINEAS_COMPROBAR = 25
        };
        /*******************************************************************************************************/
        public static bool ParseDouble(string str, out double value)
        {
            // NumberStyles.Float accepts surrounding whitespace, a leading sign, a decimal point
            // and an exponent, but no thousands separator, so "1,5" fails; on failure value is 0.
            return double.TryParse(str, NumberStyles.Float, CultureInfo.InvariantCulture, out value);
        }
        /*******************************************************************************************************/
        public static bool ParseDouble_Angle(string str, out double value)
        {
            // Angles get no unit conversion; the result is exactly that of ParseDouble.
            return Utilidades.ParseDouble(str, out value);
        }
        /*******************************************************************************************************/
        public static bool ParseDouble_Distance(string str, out double value, IProject project)
        {
            bool returnValue;
            returnValue = double.TryParse(str, NumberStyles.Float, CultureInfo.InvariantCulture, out value);
            
            if(returnValue)
            {
                // Runs only after a successful parse, so project is dereferenced only then; the
                // value goes through the project's linear converter with Meters as both source and
                // target unit.
                value = project.Units.Linear.Convert(LinearType.Meters, value, LinearType.Meters);
            }
            return returnValue;
        }
        /*******************************************************************************************************/
        public static tipoFicheroASC compruebaFicheroASC(string rutaFichero)
        {
            StreamReader input;
            try
            {
                // Any failure to open the file, such as a missing file or a bad path, is reported
                // as an unrecognised file rather than thrown.
                input = new StreamReader(rutaFichero);
            }
            catch
            {
                return tipoFicheroASC.NO_RECONOCIDO;
            }

            string linea;
            string[] datosLinea = new string[1];
            char[] caracteresSepatadores = new char[2] { ' ', '\t' };
            int i = 0;
            double temp;
            // stringVacio marks a line to skip; only the length and second-character tests below
            // set it, and it carries over from one line to the next.
            bool stringVacio = true;

            // At most 25 lines are read, and i counts skipped lines too, so a file with 25 leading
            // blank lines is NO_RECONOCIDO.
            while (!input.EndOfStream && (i < (int)tipoFicheroASC.MAXIMO_LINEAS_COMPROBAR))
            {
                try
                {
                    // A read failure ends the loop, after which the file is closed and reported as
                    // NO_RECONOCIDO.
                    linea = input.ReadLine().Trim();
                }
                catch (System.OutOfMemoryException)
                {
                    break;
                }
                catch (System.IO.IOException)
                {
                    break;
                }

                if (linea.Length >= 2)
                {
                    // Commas become points so that decimal commas pass the invariant-culture
                    // parse.
                    linea = linea.Replace(',', '.');
                    // Runs at most once per line: a '*' as second character marks the line
                    // skipped, anything else clears stringVacio. Because only a line shorter than
                    // two characters sets the flag again, this test is made only while the flag is
                    // still true.
                    while (stringVacio && (linea.Length > 1))
                    {
                        if (linea[1] == '*')
                        {
                            stringVacio = true;
                            break;
                        }
                        stringVacio = false;
                    }
                }
                else
                {
                    stringVacio = true;
                }

                if (!stringVacio)
                {
                    datosLinea = linea.Split(caracteresSepatadores, StringSplitOptions.RemoveEmptyEntries);
                    // With exactly nine fields, the negative offsets below name fields 7, 8, 3, 2
                    // and 1; fields 0, 4, 5 and 6 are not tested.
                    if ((datosLinea.Length == 9))
                    {
                        if (Utilidades.ParseDouble(datosLinea[datosLinea.Length - 2], out temp))
                        {
                            if (Utilidades.ParseDouble(datosLinea[datosLinea.Length - 1], out temp))
                            {
                                // Fields 7, 8 and 3 must all be numeric for the line to decide
                                // anything; otherwise the next line is tried.
                                if (Utilidades.ParseDouble(datosLinea[datosLinea.Length - 6], out temp))
                                {
                                    if (Utilidades.ParseDouble(datosLinea[datosLinea.Length - 7], out temp))
                                    {
                                        // Field 1 also numeric gives ALZADO_INROADS; field 2 or
                                        // field 1 being text gives PLANTA_INROADS. For example, "1
                                        // 2 3 4 5 6 7 8 9" is ALZADO_INROADS, while "A B C 3 x y z
                                        // 8 9" is PLANTA_INROADS.
                                        if (Utilidades.ParseDouble(datosLinea[datosLinea.Length - 8], out temp))
                                        {
                                            // Each early return closes the reader first, so the
                                            // file is not left open.
                                            input.Close();
                                            return tipoFicheroASC.ALZADO_INROADS;
                                        }
                                        else
                                        {
                                            input.Close();
                                            return tipoFicheroASC.PLANTA_INROADS;
                                        }
                                    }
                                    else
                                    {
                                        input.Close();
                                        return tipoFicheroASC.PLANTA_INROADS;
                                    }
                                }
                            }
                        }
                    }
                }
                i++;
            }

            input.Close();
            return tipoFicheroASC.NO_RECONOCIDO;
        }
        /*******************************************************************************************************/
        public static tipoFicheroRAS compruebaFicheroRAS(string rutaFichero)
        {
            StreamReader input;
            try
            {
                input = new StreamReader(rutaFichero);
            }
            catch
            {
                return tipoFicheroRAS.NO_RECONOCIDO;
            }

            string linea;
            string[] datosLinea = new string[1];
            char[] caracteresSepatadores = new char[2] { ' ', '\t' };
            int i = 0;
            double temp;

            while (!input.EndOfStream && (i < (int)tipoFicheroRAS.MAXIMO_LINEAS_COMPROBAR))
            {
                try
                {
                    linea = input.ReadLine().Trim();
                }
                catch (System.OutOfMemoryException)
                {
                    break;
                }
                catch (System.IO.IOException)
                {
                    break;
                }

                // There is no blank-line or '*' test here, and such lines split into too few
                // fields; commas become points as in the ASC check.
                linea = linea.Replace(',', '.');
                datosLinea = linea.Split(caracteresSepatadores, StringSplitOptions.RemoveEmptyEntries);
                // Fields 0, 1, 2, 6 and 7 must be numeric; fields 3 to 5 are not tested.
                if (datosLinea.Length >= 8)
                {
                    if (Utilidades.ParseDouble(datosLinea[1], out temp))
                    {
                        if (Utilidades.ParseDouble(datosLinea[2], out temp))
                        {
                            if (Utilidades.ParseDouble(datosLinea[0], out temp))
                            {
                                if (Utilidades.ParseDouble(datosLinea[6], out temp))
                                {
                                    if (Utilidades.ParseDouble(datosLinea[7], out temp))
                                    {
                                        // ALZADO_MDT needs exactly twelve fields with 8, 9 and 10
                                        // also numeric, and field 11 is not tested. Any other line
                                        // passing the first five tests, such as eight numbers or
                                        // twelve fields with a text field 9, is ALZADO_ISPOL.
                                        if (datosLinea.Length == 12)
                                        {
                                            if (Utilidades.ParseDouble(datosLinea[8], out temp))
                                            {
                                                if (Utilidades.ParseDouble(datosLinea[9], out temp))
                                                {
                                                    if (Utilidades.ParseDouble(datosLinea[10], out temp))
                                                    {
                                                        input.Close();
                                                        return tipoFicheroRAS.ALZADO_MDT;
                                                    }
                                                }
                                            }
                                        }
                                        input.Close();
                                        return tipoFicheroRAS.ALZADO_ISPOL;
                                    }
                                }
                            }
                        }
                    }
                }
                i++;
            }

            input.Close();
            return tipoFicheroRAS.NO_RECONOCIDO;
        }
        /*******************************************************************************************************/
        public static tipoFicheroTXT comprobarLineaFicheroTXT(string[] datosLinea)
        {
            double valor;
            // Seven or eight fields with 0, 1, 2 and 6 numeric.
            if ((datosLinea.Length == 7) || (datosLinea.Length == 8))
            {
                if (Utilidades.ParseDouble(datosLinea[1], out valor))
                {
                    if (Utilidades.ParseDouble(datosLinea[2], out valor))
                    {
                        if (Utilidades.ParseDouble(datosLinea[0], out valor))
                        {
                            if (Utilidades.ParseDouble(datosLinea[6], out valor))
                            {
                                return tipoFicheroTXT.PLANTA_CARTOMAP;
                            }
                        }
                    }
                }
            }

            // ALZADO_CARTOMAP needs at least eleven fields with 0, 1, 2 and 6 to 9 numeric and
            // field 10 not numeric.
            if (datosLinea.Length >= 11)
            {
                if (Utilidades.ParseDouble(datosLinea[1], out valor))
                {
                    if (Utilidades.ParseDouble(datosLinea[2], out valor))
                    {
                        if (Utilidades.ParseDouble(datosLinea[0], out valor))
                        {
                            if (Utilidades.ParseDouble(datosLinea[6], out valor))
                            {
                                if (Utilidades.ParseDouble(datosLinea[7], out valor))
                                {
                                    if (Utilidades.ParseDouble(datosLinea[8], out valor))
                                    {
                                        if (Utilidades.ParseDouble(datosLinea[9], out valor))
                                        {
                                            if (!Utilidades.ParseDouble(datosLinea[10], out valor))
                                            {
                                                return tipoFicheroTXT.ALZADO_CARTOMAP;
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }

            if (datosLinea.Length >= 11)
            {
                double km, m, dist;
                // With n fields, dist is field n-2, m is field n-1 and km is field n-6; the line
                // qualifies when m minus km equals dist within 0.001. For example, eleven fields
                // with field 5 = 100, field 9 = 12.5 and field 10 = 112.5 give |12.5 - 12.5| = 0.
                if (Utilidades.ParseDouble(datosLinea[datosLinea.Length - 2], out dist))
                {
                    if (Utilidades.ParseDouble(datosLinea[datosLinea.Length - 1], out m))
                    {
                        if (Utilidades.ParseDouble(datosLinea[datosLinea.Length - 6], out km))
                        {
                            if (Math.Abs((m - km) - dist) < 0.001)
                            {
                                return tipoFicheroTXT.PERFILES_INROADS;
                            }
                        }
                    }
                }
            }

            // Nine or more fields with 0, 1, 2 and 6 to 8 numeric, including an all-numeric line
            // of eleven fields that failed the difference test above.
            if (datosLinea.Length >= 9)
            {
                if (Utilidades.ParseDouble(datosLinea[1], out valor))
                {
                    if (Utilidades.ParseDouble(datosLinea[2], out valor))
                    {
                        if (Utilidades.ParseDouble(datosLinea[0], out valor))
                        {
                            if (Utilidades.ParseDouble(datosLinea[6], out valor))
                            {
                                if (Utilidades.ParseDouble(datosLinea[7], out valor))
                                {
                                    if (Utilidades.ParseDouble(datosLinea[8], out valor))
                                    {
                                        return tipoFicheroTXT.PERFILES_CARTOMAP;
                                    }
                                }
                            }
                        }
                    }
                }
            }

            return tipoFicheroTXT.NO_RECONOCIDO;
        }
        /*******************************************************************************************************/
        public static double getPK(string leftData, string rightData, IProject project)
        {
            double m = 0.0;
            if (!ParseDouble_Distance(leftData, out m, project))
            {
                return 0.0;
            }
            string[] tmpString = new string[1] { "" };
            char[] separadores = new char[2] { '+', ' ' };
            // Splitting on '+' and space only serves to find the first token, whose length sets
            // the power of ten.
            tmpString = rightData.Split(separadores, StringSplitOptions.RemoveEmptyEntries);
            if (tmpString.Length == 0)
            {
                return 0.0;
            }

            double km;
            // The whole rightData is parsed, not the token, so it must be one number; text such as
            // "0+350" fails and gives 0.0.
            if (!ParseDouble_Distance(rightData, out km, project))
            {
                return 0.0;
            }
            // For example, leftData "2" and rightData "350" give the token "350" of three
            // characters, so 2 * 1000 + 350 = 2350. A sign or decimal point in the token counts
            // toward its length.
            return m * Math.Pow(10.0, tmpString[0].Length) + km;
        }
    }
}
