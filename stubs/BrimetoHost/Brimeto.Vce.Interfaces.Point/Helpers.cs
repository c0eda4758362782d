// Stand-in for Brimeto.Vce.Interfaces.Point.Helpers of the host application's SDK: comparisons of point IDs and names.
// (The namespace of the same name the parts import is declared in stubs/BrimetoHostNamespaces.)
using System;
using System.Linq;
using System.Text.RegularExpressions;

namespace Brimeto.Vce.Interfaces.Point
{
    public static class Helpers
    {
        private static readonly Regex Parts = new Regex(@"\d+|\D+");

        /// <summary>
        /// Orders two IDs the way people read them: runs of digits by their number, other text case-insensitively,
        /// so "P2" comes before "P10".
        /// </summary>
        public static int CompareId(string x, string y)
        {
            if (ReferenceEquals(x, y)) return 0;
            if (x == null) return -1;
            if (y == null) return 1;
            MatchCollection a = Parts.Matches(x), b = Parts.Matches(y);
            for (int i = 0; i < Math.Min(a.Count, b.Count); i++)
            {
                string p = a[i].Value, q = b[i].Value;
                int result;
                if (char.IsDigit(p[0]) && char.IsDigit(q[0]))
                {
                    string pn = p.TrimStart('0'), qn = q.TrimStart('0');
                    result = pn.Length != qn.Length ? pn.Length.CompareTo(qn.Length) : string.CompareOrdinal(pn, qn);
                }
                else
                {
                    result = string.Compare(p, q, StringComparison.OrdinalIgnoreCase);
                }
                if (result != 0) return result;
            }
            return a.Count.CompareTo(b.Count);
        }

        /// <summary>Splits an ID into its runs of digits and of other text, in order ("P10a" gives "P", "10", "a").
        /// The flag is taken and not used by the stand-in.</summary>
        public static System.Collections.Generic.List<string> SplitPointID(string id, bool flag)
        {
            var runs = new System.Collections.Generic.List<string>();
            foreach (Match m in Parts.Matches(id ?? string.Empty))
                runs.Add(m.Value);
            return runs;
        }

        /// <summary>A point ID the host accepts: not empty, and ending in a digit (so that the next ID can be counted up from it).</summary>
        public static bool IsValidPointID(string id) => !string.IsNullOrEmpty(id) && char.IsDigit(id[id.Length - 1]);

        /// <summary>The ID after the one given, its trailing number counted up ("P9" gives "P10", "A009" gives "A010"), skipping the IDs
        /// the points already use; an ID without a trailing number gets "1" added.</summary>
        public static string Increment(string id, System.Collections.Generic.IEnumerable<Brimeto.Vce.Interfaces.SnapIn.ISnapIn> points)
        {
            var used = new System.Collections.Generic.HashSet<string>((points ?? new Brimeto.Vce.Interfaces.SnapIn.ISnapIn[0])
                .OfType<Brimeto.Vce.Coordinates.Point>().Select(p => p.Name));
            string next = id ?? string.Empty;
            do
            {
                int digits = 0;
                while (digits < next.Length && char.IsDigit(next[next.Length - 1 - digits])) digits++;
                if (digits == 0)
                {
                    next += "1";
                    continue;
                }
                string prefix = next.Substring(0, next.Length - digits);
                string number = (ulong.Parse(next.Substring(next.Length - digits)) + 1).ToString();
                next = prefix + number.PadLeft(digits, '0');
            }
            while (used.Contains(next));
            return next;
        }

        /// <summary>Compares point IDs as CompareId does.</summary>
        public class StringComparer : System.Collections.Generic.IComparer<string>
        {
            public int Compare(string x, string y) => CompareId(x, y);
        }

        /// <summary>The name after the one given, counted up as Increment does, that none of the names uses (compared ignoring case
        /// when asked).</summary>
        public static string Increment(string id, System.Collections.Generic.IEnumerable<string> names, bool ignoreCase)
        {
            var used = new System.Collections.Generic.HashSet<string>(names ?? new string[0],
                ignoreCase ? System.StringComparer.OrdinalIgnoreCase : System.StringComparer.Ordinal);
            string next = id ?? string.Empty;
            do
            {
                int digits = 0;
                while (digits < next.Length && char.IsDigit(next[next.Length - 1 - digits])) digits++;
                if (digits == 0)
                {
                    next += "1";
                    continue;
                }
                next = next.Substring(0, next.Length - digits) + (ulong.Parse(next.Substring(next.Length - digits)) + 1).ToString().PadLeft(digits, '0');
            }
            while (used.Contains(next));
            return next;
        }
    }
}
