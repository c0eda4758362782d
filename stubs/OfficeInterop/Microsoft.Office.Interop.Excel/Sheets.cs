// Stand-in for Microsoft.Office.Interop.Excel.Sheets (Excel automation): a workbook's worksheets, in memory.
using System.Collections;
using System.Collections.Generic;

namespace Microsoft.Office.Interop.Excel
{
    public class Sheets : IEnumerable
    {
        private readonly List<Worksheet> sheets = new List<Worksheet>();
        private readonly Workbook workbook;

        internal Sheets(Workbook workbook)
        {
            this.workbook = workbook;
        }

        public int Count => sheets.Count;

        /// <summary>One-based index or sheet name.</summary>
        public dynamic this[object index] =>
            index is string name ? sheets.Find(s => s.Name == name) : (object)sheets[System.Convert.ToInt32(index) - 1];

        /// <summary>Adds a sheet before the active one (Excel's default) and makes it active.</summary>
        public dynamic Add(object before = null, object after = null, object count = null, object type = null)
        {
            var sheet = new Worksheet(workbook, "Sheet" + (sheets.Count + 1));
            int at = workbook.ActiveSheet is Worksheet active ? sheets.IndexOf(active) : sheets.Count;
            sheets.Insert(at < 0 ? sheets.Count : at, sheet);
            workbook.ActiveSheet = sheet;
            return sheet;
        }

        public IEnumerator GetEnumerator() => sheets.GetEnumerator();
    }
}
