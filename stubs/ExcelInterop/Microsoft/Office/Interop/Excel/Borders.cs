// Stand-in for Microsoft.Office.Interop.Excel.Borders (spreadsheet automation): a range's borders by edge.
namespace Microsoft.Office.Interop.Excel
{
    public class Borders
    {
        private readonly Range range;

        internal Borders(Range range)
        {
            this.range = range;
        }

        public Border this[XlBordersIndex index] => new Border(range, index);

        /// <summary>Sets every edge of the range.</summary>
        public dynamic Weight
        {
            get => this[XlBordersIndex.xlEdgeTop].Weight;
            set
            {
                foreach (XlBordersIndex i in System.Enum.GetValues(typeof(XlBordersIndex)))
                    this[i].Weight = value;
            }
        }
    }
}
