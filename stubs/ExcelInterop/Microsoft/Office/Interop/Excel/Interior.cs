// Stand-in for Microsoft.Office.Interop.Excel.Interior (spreadsheet automation): the fill of a range's cells in memory.
namespace Microsoft.Office.Interop.Excel
{
    public class Interior
    {
        private readonly Range range;

        internal Interior(Range range)
        {
            this.range = range;
        }

        public dynamic Color
        {
            get => range.FirstFormat.InteriorColor;
            set => range.SetAllFormats(c => c.InteriorColor = value);
        }
    }
}
