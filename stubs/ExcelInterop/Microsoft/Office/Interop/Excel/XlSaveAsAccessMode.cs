// Stand-in for the spreadsheet application's automation API, Microsoft.Office.Interop.Excel.XlSaveAsAccessMode.
namespace Microsoft.Office.Interop.Excel
{
    public enum XlSaveAsAccessMode
    {
        xlNoChange = 1,
        xlShared = 2,
        xlExclusive = 3,
    }
}
