// Stand-in for the spreadsheet application's automation API, Microsoft.Office.Interop.Excel.Workbook: sheets held in memory, saved as .xlsx through EPPlus.
using System.IO;
using OfficeOpenXml;

namespace Microsoft.Office.Interop.Excel
{
    public class Workbook : _Workbook
    {
        private readonly Workbooks _owner;

        internal Workbook(Workbooks owner)
        {
            _owner = owner;
            Sheets = new Sheets();
        }

        public Sheets Sheets { get; }

        public Sheets Worksheets => Sheets;

        /// <summary>The sheet added last (a new sheet goes first and becomes the active one).</summary>
        public dynamic ActiveSheet => Sheets.Count == 0 ? null : Sheets[1];

        internal Window Window { get; } = new Window();
        public string FullName { get; internal set; } = "";

        public void Close(object saveChanges, object filename, object routeWorkbook)
        {
            if (saveChanges is bool save && save && !string.IsNullOrEmpty(FullName)) Write(FullName);
            _owner.Remove(this);
        }

        public void SaveAs(object filename, object fileFormat, object password, object writeResPassword, object readOnlyRecommended, object createBackup,
            XlSaveAsAccessMode accessMode, object conflictResolution, object addToMru, object textCodepage, object textVisualLayout, object local)
        {
            var path = (string)filename;
            if (File.Exists(path))
            {
                if (!_owner.Application.DisplayAlerts || conflictResolution is XlSaveConflictResolution)
                    File.Delete(path);
                else
                    throw new IOException("file exists: " + path);
            }
            Write(path);
            FullName = path;
        }

        private void Write(string path)
        {
            using (var package = new ExcelPackage())
            {
                foreach (Worksheet sheet in Sheets)
                {
                    var ws = package.Workbook.Worksheets.Add(sheet.Name);
                    if (sheet.Visible != XlSheetVisibility.xlSheetVisible) ws.Hidden = eWorkSheetHidden.Hidden;
                    // Only values are saved; formats, merges and the filter are lost, unlike
                    // Excel, which keeps them.
                    foreach (var cell in sheet.CellValues)
                        ws.Cells[cell.Key.Item1, cell.Key.Item2].Value = cell.Value;
                }
                package.SaveAs(new FileInfo(path));
            }
        }
    }
}
