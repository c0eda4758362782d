/*
 * Parses a whitespace-separated string of numbers into a double array, returning null for null or
 * empty input or when any token fails to parse.
 */
using System;

namespace BRAVIBEX.Database.Helpers
{
    class MatrixHelper
    {
        public static double[] MatrixStringToDoubleArray(string s)
        {
            if (string.IsNullOrEmpty(s))
                return null;

            var fields = s.Split(new char[] { ' ', '\t', '\n', '\r' }, StringSplitOptions.RemoveEmptyEntries);

            double[] doubles = new double[fields.Length];

            for (var i = 0; i < fields.Length; i++)
            {
                double val;
                // Invariant culture keeps '.' as the decimal point whatever the machine locale, so
                // "1.5  2e3" gives {1.5, 2000}.
                if (!Double.TryParse(fields[i], System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out val))
                {
                    return null;
                }
                else
                {
                    doubles[i] = val;
                }
            }

            return doubles;
        }
    }
}
