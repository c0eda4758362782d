// Stand-in for Microsoft.Office.Interop.Excel.Interior (Excel automation): the fill of a range's cells in memory.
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
            get => range.First.InteriorColor;
            set => range.SetAll(c => c.InteriorColor = value);
        }
    }
}
