// Stand-in for Microsoft.Office.Interop.Excel.XlWindowView (Excel automation): a window's view.
namespace Microsoft.Office.Interop.Excel
{
    public enum XlWindowView
    {
        xlNormalView = 1,
    }
}
