// Stand-in for Microsoft.Office.Interop.Excel.Border (spreadsheet automation): one edge of a range. An outer edge belongs to the cells along it; an inside edge to the cells it separates.
using System.Linq;

namespace Microsoft.Office.Interop.Excel
{
    public class Border
    {
        private readonly Range range;
        private readonly XlBordersIndex index;

        internal Border(Range range, XlBordersIndex index)
        {
            this.range = range;
            this.index = index;
        }

        private Range Along()
        {
            var s = range.Sheet;
            switch (index)
            {
                case XlBordersIndex.xlEdgeTop: return new Range(s, range.Row, range.Column, 1, range.ColumnCount);
                case XlBordersIndex.xlEdgeBottom: return new Range(s, range.Row + range.RowCount - 1, range.Column, 1, range.ColumnCount);
                case XlBordersIndex.xlEdgeLeft: return new Range(s, range.Row, range.Column, range.RowCount, 1);
                case XlBordersIndex.xlEdgeRight: return new Range(s, range.Row, range.Column + range.ColumnCount - 1, range.RowCount, 1);
                default: return range;
            }
        }

        public dynamic Weight
        {
            get
            {
                var cell = Along().Formats().FirstOrDefault();
                // Reads the first cell only; Excel gives Null when weights differ along the edge.
                return cell != null && cell.BorderWeights.TryGetValue(index, out object w) ? w : null;
            }
            set => Along().SetAllFormats(c => c.BorderWeights[index] = value);
        }
    }
}
