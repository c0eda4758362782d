// The class TakeoffFont: the font of the Excel report's headings, whose name length the dimension sheet
// takes as a column's least width.
namespace Takeoff.Reports
{
    internal static class TakeoffFont
    {
        internal static string hdr => System.Drawing.SystemFonts.DefaultFont.Name;
    }
}
