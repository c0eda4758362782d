// Stand-in for the indexed Range property of Microsoft.Office.Interop.Excel.Worksheet (Excel automation): picks a range by address.
using System;
using System.Reflection;

namespace Microsoft.Office.Interop.Excel
{
    public class RangeAccessor
    {
        private readonly Worksheet sheet;

        internal RangeAccessor(Worksheet sheet)
        {
            this.sheet = sheet;
        }

        public Range this[object cell1, object cell2 = null]
        {
            get
            {
                var (r1, c1, r2, c2) = A1Address.ParseAddress(Convert.ToString(cell1));
                if (cell2 != null && cell2 != Type.Missing && cell2 != Missing.Value)
                {
                    var (r3, c3, r4, c4) = A1Address.ParseAddress(Convert.ToString(cell2));
                    r1 = Math.Min(r1, r3); c1 = Math.Min(c1, c3);
                    r2 = Math.Max(r2, r4); c2 = Math.Max(c2, c4);
                }
                return new Range(sheet, r1, c1, r2, c2);
            }
        }
    }
}
