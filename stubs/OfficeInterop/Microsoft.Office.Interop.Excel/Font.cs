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

        public object Bold
        {
            get => range.First.Bold;
            set => range.SetAll(c => c.Bold = value);
        }

        public object Size
        {
            get => range.First.Size;
            set => range.SetAll(c => c.Size = value);
        }

        public object Color
        {
            get => range.First.FontColor;
            set => range.SetAll(c => c.FontColor = value);
        }
    }
}
