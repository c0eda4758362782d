/*
 * Wraps Excel COM objects in a disposable holder so each one can be scoped with using, and offers
 * static helpers to open or create workbooks, reach sheets and ranges, write values and save. Each
 * helper wraps intermediate collections such as Workbooks or Sheets in a using block so they are
 * released before it returns. It hands its result back as a wrapper that the caller disposes.
 */
using System;
using System.Runtime.InteropServices;

namespace EVNETO.Common.Excel
{
    using Excel = Microsoft.Office.Interop.Excel;
    public class ComWrapper<T> : IDisposable
    {
        public T ComObject { get; set; }

        public ComWrapper(T t)
        {
            this.ComObject = t;
        }

        /// <summary>
        /// A workbook is closed without saving and an application is quit before release;
        /// FinalReleaseComObject drops the runtime wrapper's reference count to zero at once, so
        /// any other variable holding the same object can no longer use it.
        /// </summary>
        public void Dispose()
        {
            // PITFALL: Marshal_ReleaseComObject, Marshal_FinalReleaseComObject 차이점.....정말 중요..
            if (ComObject is Excel.Workbook)
            {
                ((Excel._Workbook)(Excel.Workbook)(object)ComObject).Close(false, Type.Missing, Type.Missing);
            }
            else if (ComObject is Excel.Application)
            {
                ((Excel.Application)(object)ComObject).Quit();
            }

            Marshal.FinalReleaseComObject(ComObject);
        }
    }

    public class ExcelUtility
    {
        public static ComWrapper<Excel.Workbook> OpenDocument(Excel.Application app, string path)
        {
            // Every Open argument is left at its default, so the workbook is opened for editing
            // rather than read-only.
            using (var books = new ComWrapper<Excel.Workbooks>(app.Workbooks))
                return new ComWrapper<Excel.Workbook>(books.ComObject.Open(path, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing,
                    Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing));
        }

        public static ComWrapper<Excel.Workbook> CreateDocument(Excel.Application app)
        {
            // Add with Type.Missing creates a new workbook with Excel's default sheets.
            using (var books = new ComWrapper<Excel.Workbooks>(app.Workbooks))
                return new ComWrapper<Excel.Workbook>(books.ComObject.Add(Type.Missing));
        }

        public static ComWrapper<Excel.Worksheet> GetSheet(ComWrapper<Excel.Workbook> book, string name)
        {
            using (var sheets = new ComWrapper<Excel.Sheets>(book.ComObject.Sheets))
                return new ComWrapper<Excel.Worksheet>((Excel.Worksheet)sheets.ComObject[name]);
        }

        public static ComWrapper<Excel.Worksheet> CreateSheet(ComWrapper<Excel.Workbook> book, string name)
        {
            // The new sheet is renamed through the object initializer after it has been wrapped.
            using (var sheets = new ComWrapper<Excel.Sheets>(book.ComObject.Sheets))
                return new ComWrapper<Excel.Worksheet>((Excel.Worksheet)sheets.ComObject.Add()) { ComObject = { Name = name } };
        }

        public static ComWrapper<Excel.Range> GetRange(ComWrapper<Excel.Worksheet> sheet, string cellRefName, int row = 1, int col = 1)
        {
            var init = new ComWrapper<Excel.Range>(sheet.ComObject.Range[cellRefName]);

            // Resizes only for positive sizes other than 1×1: "B2" with row 3 and col 4 gives
            // B2:E4, while row 0, or row 1 with col 1, returns the single cell; the unresized
            // wrapper is disposed once the resized one exists.
            if (row > 0 && col > 0 && (row > 1 || col > 1))
            {
                var resized = new ComWrapper<Excel.Range>(init.ComObject.Resize[row, col]);
                init.Dispose();
                return resized;
            }
            else
                return init;
        }

        public static void SetValue(ComWrapper<Excel.Worksheet> sheet, string cellRefName, object value)
        {
            using (var cell = new ComWrapper<Excel.Range>(sheet.ComObject.Range[cellRefName]))
                cell.ComObject.Value = value;
        }

        public static void SetValues(ComWrapper<Excel.Worksheet> sheet, string startCell, object[,] values)
        {
            // The start cell is stretched to the array's dimensions, so a 2×3 array written at
            // "A1" fills A1:C2.
            using (var init = new ComWrapper<Excel.Range>(sheet.ComObject.Range[startCell]))
            using (var resized = new ComWrapper<Excel.Range>(init.ComObject.Resize[values.GetLength(0), values.GetLength(1)]))
                resized.ComObject.Value = values;
        }

        /// <summary>
        /// Returns (rows, columns) of UsedRange; these are the sizes of the used block and equal
        /// the last row and column only when that block starts at A1.
        /// </summary>
        public static Tuple<int, int> GetMaxRowAndCol(ComWrapper<Excel.Worksheet> sheet)
        {
            Tuple<int, int> ret = new Tuple<int, int>(0, 0);

            using (var usedRange = new ComWrapper<Excel.Range>(sheet.ComObject.UsedRange))
            {
                using (var totalRows = new ComWrapper<Excel.Range>(usedRange.ComObject.Rows))
                using (var totalCols = new ComWrapper<Excel.Range>(usedRange.ComObject.Columns))
                    ret = new Tuple<int, int>(totalRows.ComObject.Count, totalCols.ComObject.Count);
            }

            return ret;
        }

        public static void SaveAsWithoutDialogs(ComWrapper<Excel.Application> app, ComWrapper<Excel.Workbook> wb, string destPath)
        {
            // Alerts are turned off so an existing file at destPath is overwritten without a
            // prompt, and the setting stays off after the save; xlLocalSessionChanges resolves
            // conflicts in favour of this session's changes.
            app.ComObject.DisplayAlerts = false;
            ((Excel._Workbook)wb.ComObject).SaveAs(
                destPath, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Excel.XlSaveAsAccessMode.xlNoChange, Type.Missing, Type.Missing, Excel.XlSaveConflictResolution.xlLocalSessionChanges, Type.Missing, Type.Missing);
        }
    }
}
