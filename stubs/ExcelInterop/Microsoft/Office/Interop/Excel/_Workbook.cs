// Stand-in for the spreadsheet application's automation API, Microsoft.Office.Interop.Excel._Workbook: the workbook's methods.
namespace Microsoft.Office.Interop.Excel
{
    public interface _Workbook
    {
        Sheets Sheets { get; }
        void Close(object saveChanges, object filename, object routeWorkbook);
        /// <summary>
        /// Here every argument must be passed, unlike the interop assembly, where SaveAs parameters
        /// are optional.
        /// </summary>
        void SaveAs(object filename, object fileFormat, object password, object writeResPassword, object readOnlyRecommended, object createBackup,
            XlSaveAsAccessMode accessMode, object conflictResolution, object addToMru, object textCodepage, object textVisualLayout, object local);
    }
}
