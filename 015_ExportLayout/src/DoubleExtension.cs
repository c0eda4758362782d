/*
 * Supplies tolerance-based comparisons for doubles, where values within 1e-8 of each other count
 * as equal, and a comparer that orders values by those same rules.
 */
namespace ExportLayout
{
    public static class DoubleExtension
    {
        // precision error
        public static bool IsEqualTo(this double x, double y)
        {
            // The tolerance is absolute. For example, 0.1 + 0.2 and 0.3 differ by about 5.5e-17,
            // so they compare equal here.
            return System.Math.Abs(x - y) < 0.00000001;
        }

        public static bool IsLessThan(this double x, double y)
        {
            return !x.IsEqualTo(y) && x < y;
        }

        public static bool IsGreaterThan(this double x, double y)
        {
            return !x.IsEqualTo(y) && x > y;
        }

        public static bool IsLessThanOrEqualTo(this double x, double y)
        {
            return x < y || x.IsEqualTo(y);
        }

        public static bool IsGreaterThanOrEqualTo(this double x, double y)
        {
            return x > y || x.IsEqualTo(y);
        }

        /// <summary>
        /// Without includeBoundary, a value within tolerance of min or max counts as outside the
        /// range.
        /// </summary>
        public static bool IsBetween(this double x, double min, double max, bool includeBoundary = false)
        {
            if (includeBoundary)
                return x.IsGreaterThanOrEqualTo(min) && x.IsLessThanOrEqualTo(max);
            else
                return x.IsGreaterThan(min) && x.IsLessThan(max);
        }
    }

    public class DoubleComparer : System.Collections.Generic.Comparer<double>
    {
        /// <summary>
        /// Nearly equal values return 0, so Compare(1.0, 1.000000001) is 0.
        /// </summary>
        public override int Compare(double x, double y)
        {
            if (x.IsGreaterThan(y))
                return 1;
            if (x.IsLessThan(y))
                return -1;
            return 0;
        }
    }
}
