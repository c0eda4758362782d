// Stand-in for the spreadsheet application's automation API, Microsoft.Office.Interop.Excel.XlSheetVisibility.
namespace Microsoft.Office.Interop.Excel
{
    public enum XlSheetVisibility
    {
        xlSheetVisible = -1,
        xlSheetHidden = 0,
        xlSheetVeryHidden = 2,
    }
}
