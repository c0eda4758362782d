// Stand-in helper of the spreadsheet automation stand-in: how one cell is formatted (kept beside its value, not written to the .xlsx).
using System.Collections.Generic;

namespace Microsoft.Office.Interop.Excel
{
    internal class CellFormat
    {
        internal object NumberFormat = "General";
        internal object HorizontalAlignment;
        internal object IndentLevel = 0;
        internal object WrapText = false;
        internal object Bold = false;
        internal object Size = 11.0;
        internal object FontColor = 0;
        internal object InteriorColor;
        internal readonly Dictionary<XlBordersIndex, object> BorderWeights = new Dictionary<XlBordersIndex, object>();
    }
}
