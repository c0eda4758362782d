// Stand-in for the spreadsheet application's automation API, Microsoft.Office.Interop.Excel.Range.Resize: the same top-left cell with another size.
namespace Microsoft.Office.Interop.Excel
{
    public class ResizeAccessor
    {
        private readonly Range _range;

        internal ResizeAccessor(Range range) { _range = range; }

        public Range this[object rows, object columns]
            => new Range(_range.Sheet, _range.Row, _range.Column, rows == null ? _range.RowCount : (int)rows, columns == null ? _range.ColumnCount : (int)columns);
    }
}
