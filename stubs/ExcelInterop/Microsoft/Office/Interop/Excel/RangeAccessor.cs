// Stand-in for the spreadsheet application's automation API, Microsoft.Office.Interop.Excel.Worksheet.Range: the indexed property that names a block of cells.
namespace Microsoft.Office.Interop.Excel
{
    public class RangeAccessor
    {
        private readonly Worksheet _sheet;

        internal RangeAccessor(Worksheet sheet) { _sheet = sheet; }

        public Range this[object cell1, object cell2 = null]
        {
            get
            {
                var a = cell1 as Range ?? Range.Parse(_sheet, cell1.ToString());
                if (cell2 == null || cell2 is System.Reflection.Missing) return a;
                var b = cell2 as Range ?? Range.Parse(_sheet, cell2.ToString());
                return new Range(_sheet, a.Row, a.Column, b.Row + b.RowCount - a.Row, b.Column + b.ColumnCount - a.Column);
            }
        }
    }
}
