// Stand-in for Brimeto.Vce.Interfaces.StringExtensions of the host application's SDK: a plain in-memory version with only the members the parts call.
using System;
using System.Text.RegularExpressions;

namespace Brimeto.Vce.Interfaces
{
    public static class StringExtensions
    {
        private static readonly Regex Parts = new Regex(@"\d+|\D+");

        /// <summary>Compares point IDs as a person would: runs of digits by their number value, the rest as text.</summary>
        public static int CompareToAsNumericString(this string a, string b)
        {
            var x = Parts.Matches(a ?? string.Empty);
            var y = Parts.Matches(b ?? string.Empty);
            for (int i = 0; i < Math.Min(x.Count, y.Count); i++)
            {
                string p = x[i].Value, q = y[i].Value;
                int result = char.IsDigit(p[0]) && char.IsDigit(q[0])
                    ? decimal.Parse(p).CompareTo(decimal.Parse(q))
                    : string.Compare(p, q, StringComparison.OrdinalIgnoreCase);
                if (result != 0) return result;
            }
            return x.Count.CompareTo(y.Count);
        }
    }
}
