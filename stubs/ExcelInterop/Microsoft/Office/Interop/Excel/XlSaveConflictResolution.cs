// Stand-in for the spreadsheet application's automation API, Microsoft.Office.Interop.Excel.XlSaveConflictResolution.
namespace Microsoft.Office.Interop.Excel
{
    public enum XlSaveConflictResolution
    {
        xlUserResolution = 1,
        xlLocalSessionChanges = 2,
        xlOtherSessionChanges = 3,
    }
}
