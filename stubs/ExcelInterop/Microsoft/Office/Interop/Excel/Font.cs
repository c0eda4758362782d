// Stand-in for Microsoft.Office.Interop.Excel.Font (spreadsheet automation): the font of a range's cells in memory.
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
            // Reads the first cell only; Excel gives Null for mixed fonts.
            get => range.FirstFormat.Bold;
            set => range.SetAllFormats(c => c.Bold = value);
        }

        public dynamic Size
        {
            get => range.FirstFormat.Size;
            set => range.SetAllFormats(c => c.Size = value);
        }

        public dynamic Color
        {
            get => range.FirstFormat.FontColor;
            set => range.SetAllFormats(c => c.FontColor = value);
        }
    }
}
