// Stand-in for Microsoft.Office.Interop.Excel.Border (Excel automation): one edge of a range. An outer edge belongs to the cells along it; an inside edge to the cells it separates.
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
            var s = range.Worksheet;
            switch (index)
            {
                case XlBordersIndex.xlEdgeTop: return new Range(s, range.Row, range.Column, range.Row, range.LastColumn);
                case XlBordersIndex.xlEdgeBottom: return new Range(s, range.LastRow, range.Column, range.LastRow, range.LastColumn);
                case XlBordersIndex.xlEdgeLeft: return new Range(s, range.Row, range.Column, range.LastRow, range.Column);
                case XlBordersIndex.xlEdgeRight: return new Range(s, range.Row, range.LastColumn, range.LastRow, range.LastColumn);
                default: return range;
            }
        }

        public dynamic Weight
        {
            get
            {
                var cell = Along().Cells().FirstOrDefault();
                return cell != null && cell.BorderWeights.TryGetValue(index, out object w) ? w : null;
            }
            set => Along().SetAll(c => c.BorderWeights[index] = value);
        }
    }
}
