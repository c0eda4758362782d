/*
 * Reads an Excel workbook through COM interop and flattens its visible worksheets into one
 * DataTable, treating row 1 of each sheet as column headers and the rows below as data.
 * CreateTable and GetSheetNames each start their own hidden Excel instance and open the file
 * read-only. Each then walks the sheets, closes the workbook without saving, and releases the COM
 * objects from the innermost outward before quitting Excel. Both methods share the _table and
 * _sheetNames fields, and both clear the rows of _table before reading. TranslateTableColumnName
 * renames whatever columns CreateTable has added.
 */
using LOGGER = EVNETO.Common.EVNETOApp.SystemManager;

using System;
using System.Runtime.InteropServices;
using System.IO;
using System.Linq;
using System.Collections.Generic;
using System.Data;



namespace EVNETO.Common.Excel
{
    using Excel = Microsoft.Office.Interop.Excel;
    /// <summary>
    /// Excel objects are created and released within each method call rather than kept in fields,
    /// so the instance can be reused to read the same path again.
    /// </summary>
    internal class ExcelParser : IDisposable
    {
        /// <summary>
        /// Returns the live table instance rather than a copy, so a later CreateTable or
        /// GetSheetNames call clears the rows a caller is holding.
        /// </summary>
        public DataTable Table
        {
            get
            {
                return _table;
            }
        }

        /// <summary>
        /// Stays empty when the parameterless constructor is used, in which case File.Exists is
        /// false and both reading methods return at once, with false or null.
        /// </summary>
        private string _path = string.Empty;

        /// <summary> 
        /// Excel을 이용, 유저에게 보여줘야할 Table
        /// PhixType에 따라 row가 변화되는 것이 유저의 의도와 다를것이기 때문에
        /// 유저가 볼 카테고리만 담은 특별한 Table
        /// </summary>
        private DataTable _table = new DataTable();

        /// <summary>
        /// Excel다루기 편하게 모든 Sheet 이름을 담아둔 배열
        /// 현재 Sheet를 cgServerExcelConverter에서 바꾸면 사용되는 펑션들의 이름도
        /// 바꿔줘야 하기 때문에 이렇게 구성. (GetSheetNames 펑션 성능 저하도 방지)
        /// </summary>
        private List<string> _sheetNames = new List<string>();

        /// <summary>
        /// Same list instance as _sheetNames; GetSheetNames appends to it and then returns it.
        /// </summary>
        public List<string> SheetNames
        {
            get
            {
                return _sheetNames;
            }
        }

        public ExcelParser()
        {

        }

        public ExcelParser(string excelPath)
        {
            _path = excelPath;
        }

        #region Dispose ==========================================================================
        /// <summary>
        /// Logs the path before running the shared dispose logic.
        /// </summary>
        public void Dispose()
        {
            LOGGER.Instance.LOGGER.InfoFormat("Dispose[{0}]", _path);

            Dispose(true);

            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Lets Dispose(bool) skip a repeated call.
        /// </summary>
        private bool _disposed;

        /// <summary>
        /// The dispose worker to be overriden in sub classes.
        /// Make sure that you also call base's Dispose when overriding.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            // Only the flag is set here, since the Excel COM objects are held only in local
            // variables of the reading methods.
            if (_disposed)
            {
                return;
            }

            // done with dispose
            _disposed = true;
        }
        #endregion Dispose =======================================================================

        /// <summary>
        /// 엑셀 시트 중 선택된 시트(없으면 보이는 모든 시트)를 Table로 변환.
        /// 변환된 시트가 있으면 true를 리턴
        /// </summary>
        /// <param name="selectedSheetName"></param>
        /// <returns></returns>
        public bool CreateTable(string selectedSheetName = "")
        {
            // A missing file returns false before Excel is started, leaving the table untouched.
            if (File.Exists(_path) == false)
            {
                return false;
            }

            bool res = false;

            #region Excel문 Table로 변환 ==========================================================

            // DataTable.Clear removes rows only, so columns added by earlier calls stay and keep
            // their positions; rows read now hold null in any of those columns this workbook
            // lacks.
            if (_table != null)
            {
                _table.Clear();
            }

            Excel.Application app = null;

            try
            {
                // A new hidden Excel instance is started per call; DisplayAlerts off keeps dialogs
                // from blocking an invisible instance.
                app = new Excel.Application();
                app.DisplayAlerts = false;
                app.Visible = false;

                Excel.Workbooks books = app.Workbooks;
                // Each COM object gets its own try/finally, nested in the order obtained, so
                // cleanup runs innermost first even when a later step throws.
                try
                {
                    // globalization 문제를 우회하기 위해 true 인수 추가
                    Excel.Workbook wb = books.Open(_path, Type.Missing, true, Type.Missing, Type.Missing, Type.Missing,
                        Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing,
                        Type.Missing, Type.Missing, Type.Missing, Type.Missing);

                    try
                    {
                        Excel.Sheets sheets = wb.Sheets;
                        try
                        {
                            // Excel's sheet collection is 1-based, hence the loop from 1 to Count
                            // inclusive.
                            int sheetCount = sheets.Count;
                            List<Excel.Worksheet> workSheetList = new List<Excel.Worksheet>();
                            // Excel Sheet 정보를 List로 옮김
                            for (int i = 1; i <= sheetCount; ++i)
                            {
                                Excel.Worksheet currSheet = null;
                                try
                                {
                                    currSheet = (Excel.Worksheet)sheets[i];

                                    #region Selected Sheet

                                    // With a name given, every other sheet is skipped; an empty
                                    // name means all visible sheets are read and merged into one
                                    // table.
                                    if ((string.IsNullOrEmpty(selectedSheetName) == false) &&
                                        currSheet.Name != selectedSheetName)
                                    {
                                        continue;
                                    }

                                    #endregion // Selected Sheet

                                    // Hidden and very hidden sheets are released and left out.
                                    if (currSheet.Visible != Excel.XlSheetVisibility.xlSheetVisible)
                                    {
                                        Marshal.ReleaseComObject(currSheet);
                                        continue;
                                    }

                                    #region Data Extract

                                    // The row count is raised to at least 2 so the data range
                                    // always starts at row 2; a sheet holding only a header row
                                    // therefore still adds one row of empty strings.
                                    Excel.Range excelTableHeaderRange = null;
                                    try
                                    {
                                        #region Get Header Literal

                                        // 시트 상에 실제 쓰여진 셀 데이터만 받아오기 위함
                                        int usedColCount = currSheet.UsedRange.Columns.Count;
                                        // 시트 상에 실제 쓰여진 라인 데이터만 받아오기 위함
                                        int usedRowCount = currSheet.UsedRange.Rows.Count < 2 ? 2 : currSheet.UsedRange.Rows.Count;

                                        // 실제 사용된 셀이 256개(Z 열) 보다 넘을 수 있으므로 절대번지로 지정
                                        excelTableHeaderRange = currSheet.Range[currSheet.Cells[1, 1], currSheet.Cells[1, usedColCount]];
                                        // A single-cell range yields a scalar Value and a larger
                                        // one an object[,], so both shapes become one flat list of
                                        // header cells in column order.
                                        object excelTableHeaderRangeValue = excelTableHeaderRange.Value;
                                        // 컬럼 부분(=Header 부분) get
                                        List<object> headerObjectList = excelTableHeaderRangeValue is object[,]
                                            ? ((object[,])excelTableHeaderRangeValue).Cast<object>().ToList()
                                            : new List<object> { excelTableHeaderRangeValue };

                                        // Table column index for each sheet column, in sheet order.
                                        List<int> columnIndexList = new List<int>();

                                        // Blank header cells become NULL1, NULL2 and so on; the
                                        // counter restarts on each sheet, so the first blank
                                        // header of every sheet maps to the same NULL1 column.
                                        int nullHeaderCount = 1;
                                        foreach (object headerObject in headerObjectList)
                                        {
                                            if (headerObject == null || string.IsNullOrEmpty(headerObject.ToString()))
                                            {
                                                if (_table.Columns.Contains("NULL" + nullHeaderCount.ToString()) == false)
                                                {
                                                    _table.Columns.Add("NULL" + nullHeaderCount.ToString());
                                                }
                                                columnIndexList.Add(_table.Columns.IndexOf("NULL" + nullHeaderCount.ToString()));
                                                ++nullHeaderCount;
                                                continue;
                                            }

                                            //중복 검사.
                                            if (_table.Columns.Contains(headerObject.ToString()) == false)
                                            {
                                                _table.Columns.Add(headerObject.ToString());
                                            }
                                            // A header matching an existing column reuses it, so
                                            // equal headers across sheets merge into one column
                                            // and cells land by name, not position; within one
                                            // sheet, headers A, B, A give indexes 0, 1, 0 and the
                                            // third cell of each row overwrites the first.
                                            columnIndexList.Add(_table.Columns.IndexOf(headerObject.ToString()));
                                        }

                                        #endregion // Get Header Literal

                                        #region Get Data

                                        // Reuses the header range variable for the data block from
                                        // row 2 to usedRowCount across the same columns.
                                        excelTableHeaderRange = currSheet.Range[currSheet.Cells[2, 1], currSheet.Cells[usedRowCount, usedColCount]];

                                        List<object> objectList = new List<object>();

                                        object dataRangeValue = excelTableHeaderRange.Value;
                                        // A one-cell data block comes back as a scalar and is
                                        // wrapped in a 1×1 array so the loop below treats it the
                                        // same way.
                                        object[,] values = dataRangeValue as object[,] ?? new object[,] { { dataRangeValue } };
                                        // Enumerating a 2-D array visits it row by row, so each
                                        // usedColCount items form one sheet row; with 3 columns
                                        // and 2 data rows, rows are emitted after the 3rd and 6th
                                        // items.
                                        foreach (object item in values)
                                        {
                                            // Value -> String Value 설정
                                            string itemValue = "";
                                            // Empty cells become empty strings rather than nulls.
                                            if (item != null)
                                            {
                                                itemValue = item.ToString();
                                            }

                                            // 각각 column별로 item들을 담아줌
                                            objectList.Add(itemValue);

                                            // 한 줄(table에서 Row) 완성시 row에 넣어줌
                                            if (objectList.Count >= usedColCount)
                                            {
                                                // Sized to the table's full width, which can exceed
                                                // this sheet's width after earlier sheets added
                                                // columns; slots for columns this sheet lacks stay
                                                // null.
                                                object[] rowValues = new object[_table.Columns.Count];
                                                for (int c = 0; c < objectList.Count; ++c)
                                                {
                                                    // columnIndexList[c] maps sheet column c to its
                                                    // table column.
                                                    rowValues[columnIndexList[c]] = objectList[c];
                                                }
                                                _table.Rows.Add(rowValues);
                                                objectList = new List<object>();
                                            }
                                        }
                                        #endregion // Get Data

                                        // Sheets whose data was extracted are collected here and
                                        // released after the loop.
                                        workSheetList.Add(currSheet);

                                        // Set once any sheet yields data, so the method returns
                                        // true even if other sheets failed.
                                        res = true;
                                    }
                                    catch (Exception ex)
                                    {
                                        // A failure on one sheet is logged at Debug level and the
                                        // loop moves on to the next sheet.
                                        LOGGER.Instance.LOGGER.Debug(ex);
                                    }
                                    finally
                                    {
                                        Marshal.ReleaseComObject(excelTableHeaderRange);
                                    }
                                    #endregion // Data Extract
                                }
                                catch (Exception ex)
                                {
                                    LOGGER.Instance.LOGGER.Debug(ex);
                                }
                            }

                            // Release Current Sheet
                            workSheetList.ForEach(s => { Marshal.ReleaseComObject(s); });
                        }
                        catch (Exception ex)
                        {
                            LOGGER.Instance.LOGGER.Debug(ex);
                        }
                        finally
                        {
                            Marshal.ReleaseComObject(sheets);
                        }
                    }
                    catch (Exception ex)
                    {
                        LOGGER.Instance.LOGGER.Debug(ex);
                    }
                    finally
                    {
                        if (wb != null)
                        {
                            // SaveChanges is false, so the workbook closes without saving or
                            // prompting.
                            wb.Close(false, Type.Missing, Type.Missing);
                        }

                        Marshal.ReleaseComObject(wb);
                        wb = null;
                    }
                }
                catch (Exception ex)
                {
                    LOGGER.Instance.LOGGER.Debug(ex);
                }
                finally
                {
                    Marshal.ReleaseComObject(books);
                    books = null;
                }

                // Failures inside the workbook handling are logged, not rethrown, so the result
                // only reports whether at least one sheet was converted.
                return res;
            }
            catch (Exception ex)
            {
                LOGGER.Instance.LOGGER.Debug(ex);

                return res;
            }
            finally
            {
                // Runs even after an exception, so the hidden Excel instance started above is quit
                // and its reference released.
                if (app != null)
                {
                    app.Quit();

                    Marshal.ReleaseComObject(app);
                }

                app = null;
            }

            #endregion // Excel문 Table로 변환
        }

        /// <summary>
        /// Collects the names of visible sheets, in workbook order, using the same open-and-release
        /// sequence as CreateTable.
        /// </summary>
        public List<string> GetSheetNames()
        {
            // Returns null, not an empty list, when the file is missing, so callers need a null
            // check.
            if (File.Exists(_path) == false)
            {
                return null;
            }

            // Clears the table's rows as a side effect even though only names are read.
            if (_table != null)
            {
                _table.Clear();
            }

            Excel.Application app = null;

            try
            {
                app = new Microsoft.Office.Interop.Excel.Application();
                app.DisplayAlerts = false;
                app.Visible = false;

                Excel.Workbooks books = app.Workbooks;
                try
                {
                    Excel.Workbook wb = books.Open(_path, Type.Missing, true, Type.Missing, Type.Missing, Type.Missing,
                        Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing,
                        Type.Missing, Type.Missing, Type.Missing, Type.Missing);
                    try
                    {
                        Excel.Sheets sheets = wb.Sheets;
                        try
                        {
                            int sheetCount = sheets.Count;

                            List<Excel.Worksheet> workSheetList = new List<Excel.Worksheet>();

                            // Excel Sheet 정보를 List로 옮김
                            for (int i = 1; i <= sheetCount; ++i)
                            {
                                Excel.Worksheet currSheet = null;
                                try
                                {
                                    currSheet = (Excel.Worksheet)sheets[i];
                                    if (currSheet.Visible == Excel.XlSheetVisibility.xlSheetVisible)
                                    {
                                        // Names are appended to the existing list, which this
                                        // method does not clear, so calling it twice lists each
                                        // name twice.
                                        _sheetNames.Add(currSheet.Name);
                                    }
                                    else
                                    {
                                        Marshal.ReleaseComObject(currSheet);
                                        continue;
                                    }
                                }
                                catch (Exception ex)
                                {
                                    LOGGER.Instance.LOGGER.Debug(ex);
                                }
                            }

                            // Release Current Sheet
                            workSheetList.ForEach(s => { Marshal.ReleaseComObject(s); });
                        }
                        catch (Exception ex)
                        {
                            LOGGER.Instance.LOGGER.Debug(ex);
                        }
                        finally
                        {
                            Marshal.ReleaseComObject(sheets);
                        }
                    }
                    catch (Exception ex)
                    {
                        LOGGER.Instance.LOGGER.Debug(ex);
                    }
                    finally
                    {
                        if (wb != null)
                        {
                            wb.Close(false, Type.Missing, Type.Missing);
                        }

                        Marshal.ReleaseComObject(wb);
                        wb = null;
                    }
                }
                catch (Exception ex)
                {
                    LOGGER.Instance.LOGGER.Debug(ex);
                }
                finally
                {
                    Marshal.ReleaseComObject(books);
                    books = null;
                }
            }
            catch (Exception ex)
            {
                LOGGER.Instance.LOGGER.Debug(ex);
            }
            finally
            {
                if (app != null)
                {
                    app.Quit();

                    Marshal.ReleaseComObject(app);
                }

                app = null;
            }

            // Returned even after a logged exception, so the list may hold only the sheets read
            // before the failure.
            return SheetNames;
        }

        /// <summary>
        /// Table의 컬럼의 Name을 Phix용 Format으로 변경
        /// </summary>
        public void TranslateTableColumnName()
        {
            // Renames each column in place through PageObject.AttributeKey.FormatColumnsName;
            // column names in a DataTable must be unique, so two columns formatting to the same
            // name make the setter throw a DuplicateNameException.
            foreach (DataColumn column in _table.Columns)
            {
                column.ColumnName = PageObject.AttributeKey.FormatColumnsName(column.ColumnName);
            }
        }
    }
}
