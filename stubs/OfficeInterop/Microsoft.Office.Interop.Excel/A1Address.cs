// Stand-in helper of the Excel automation library's stand-in: A1-style addresses.
using System;

namespace Microsoft.Office.Interop.Excel
{
    internal static class A1Address
    {
        internal const int MaxRows = 1048576;
        internal const int MaxColumns = 16384;

        /// <summary>"B3" gives (3, 2, 3, 2); "A1:C4" gives (1, 1, 4, 3).</summary>
        internal static (int, int, int, int) ParseAddress(string address)
        {
            if (string.IsNullOrWhiteSpace(address))
                throw new ArgumentException("No cell address.", nameof(address));
            int colon = address.IndexOf(':');
            if (colon >= 0)
            {
                var (r1, c1, _, _) = ParseAddress(address.Substring(0, colon));
                var (r2, c2, _, _) = ParseAddress(address.Substring(colon + 1));
                return (Math.Min(r1, r2), Math.Min(c1, c2), Math.Max(r1, r2), Math.Max(c1, c2));
            }
            string a = address.Replace("$", "").Trim().ToUpperInvariant();
            int i = 0, column = 0;
            while (i < a.Length && a[i] >= 'A' && a[i] <= 'Z')
                column = column * 26 + (a[i++] - 'A' + 1);
            if (column == 0 || i == a.Length || !int.TryParse(a.Substring(i), out int row) || row < 1)
                throw new ArgumentException("Not a cell address: " + address, nameof(address));
            return (row, column, row, column);
        }
    }
}
