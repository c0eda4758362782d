// Stand-in for Microsoft.Office.Interop.Excel.Font (Excel automation): the font of a range's cells in memory.
namespace Microsoft.Office.Interop.Excel
{
    public class Font
    {
        private readonly Range range;

        internal Font(Range range)
        {
            this.range = range;
        }

        public dynamic Bold
        {
            get => range.First.Bold;
            set => range.SetAll(c => c.Bold = value);
        }

        public dynamic Size
        {
            get => range.First.Size;
            set => range.SetAll(c => c.Size = value);
        }

        public dynamic Color
        {
            get => range.First.FontColor;
            set => range.SetAll(c => c.FontColor = value);
        }
    }
}
