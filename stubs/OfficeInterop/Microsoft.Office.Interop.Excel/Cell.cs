// Stand-in helper of the Excel automation library's stand-in: what one cell holds.
namespace Microsoft.Office.Interop.Excel
{
    internal class Cell
    {
        internal object Value;
        internal object NumberFormat = "General";
        internal object HorizontalAlignment;
        internal object IndentLevel = 0;
        internal object WrapText = false;
        internal object Bold = false;
        internal object Size = 11.0;
        internal object FontColor = 0;
        internal object InteriorColor;
        internal readonly System.Collections.Generic.Dictionary<XlBordersIndex, object> BorderWeights =
            new System.Collections.Generic.Dictionary<XlBordersIndex, object>();
    }
}
