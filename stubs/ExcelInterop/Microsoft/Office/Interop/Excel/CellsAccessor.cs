// Stand-in for the spreadsheet application's automation API, Microsoft.Office.Interop.Excel.Worksheet.Cells: one cell by row and column.
namespace Microsoft.Office.Interop.Excel
{
    public class CellsAccessor
    {
        private readonly Worksheet _sheet;

        internal CellsAccessor(Worksheet sheet) { _sheet = sheet; }

        public Range this[int row, int column] => new Range(_sheet, row, column, 1, 1);
    }
}
