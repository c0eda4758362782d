// Stand-in for Microsoft.Office.Interop.Excel.XlWindowView (spreadsheet automation): a window's view.
namespace Microsoft.Office.Interop.Excel
{
    public enum XlWindowView
    {
        xlNormalView = 1,
    }
}
