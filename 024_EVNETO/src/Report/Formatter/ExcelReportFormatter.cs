/*
 * Writes report records to an Excel workbook instead of drawing them as a table. The inherited
 * form setup supplies the column headings and single-value fields, and the records become a
 * DataTable. The drawing entities the form produced are then erased, and an Excel instance is
 * started through COM. Everything is written into one cell block at A1: single-value pairs first,
 * then the heading row, then one row per record. The workbook is saved to the path given to the
 * constructor.
 */
using Itjp.Ijcad.DatabaseServices;
using Itjp.Ijcad.Geometry;
using EVNETO.Common;
using EVNETO.Common.EVNETOApp;
using EVNETO.Common.Attribute;
using EVNETO.Common.Excel;
using static EVNETO.ProjectObject.SheetAttribute;
using Microsoft.Office.Interop.Excel;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.IO;
using System.Runtime.InteropServices;
using Range = Microsoft.Office.Interop.Excel.Range;

namespace EVNETO.Report.Formatter
{
    public class ExcelReportFormatter : ReportFormatter
    {
        private readonly string _outputPath;

        public ExcelReportFormatter(Category category, PageObject.ReportFormInfo reportInfo, string outputPath) : base(category, reportInfo)
        {
            _outputPath = outputPath;
        }

        public override bool Output(Transaction tr, Database db, Matrix3d currentUCS, IEnumerable<object> records, Point3d? outputPoint)
        {
            // Both drawing extents are set to the origin before the form is created or inserted.
            db.Extmax = Point3d.Origin;
            db.Extmin = Point3d.Origin;
            InsertFormDwgData formDwgData = null;
            PageObject.ReportFormInfo info = null;
            if (!PrepareInsertForm(tr, db, currentUCS, ref formDwgData, ref info))
                return false;

            SystemManager.Instance.LOGGER.InfoFormat(@"カテゴリ={0} / 配置方向={1} / ブロック名={2} / 属性文字数={3} / コピー情報数={4} / タイトル情報数={5}"
                , formDwgData.Category, formDwgData.Direction, formDwgData.BlockName, formDwgData.AryAtter.Count, formDwgData.AryCloneId.Count, formDwgData.AryTitleId.Count);

            // Any earlier file at the output path is removed first. File.Delete does nothing when
            // no file exists.
            File.Delete(_outputPath);
            var report = CreateReport(records, formDwgData.AryAtter);
            var singleItems = GetSingleAttrValues(formDwgData.ArySingleAttr, records.FirstOrDefault());
            var headerItems = GetHeaderItems(tr, formDwgData);

            // The public Report keeps a copy with every column, while the sheet gets the table
            // without the handle column.
            Report = report.Copy();
            if (report.Columns.Contains(HandleColumnName))
                report.Columns.Remove(HandleColumnName);

            // Single-value pairs fill columns 0 and 1, so at least two columns are needed. For
            // example, one heading with single fields present gives 2 columns.
            int columnCount = formDwgData.ArySingleAttr.Any() ? Math.Max(2, headerItems.Count) : headerItems.Count;
            // The row count is one row per record, plus one heading row, plus one row per single
            // attribute field. Because empty or repeated labels are skipped, some of these rows
            // can stay blank at the bottom. For example, 3 records and 2 single fields give 6
            // rows.
            int dataCount = records.Count() + 1 + (formDwgData.ArySingleAttr.Count());
            // This runs after GetHeaderItems has already read the title texts from their object
            // ids.
            formDwgData.EraseExplodeObject(tr);

            // The COM object is created from this class id and cast to the Excel Application. The
            // using chain releases the range, sheet, book and application in reverse order.
            using (var appObj = new ComWrapper<Application>((Application)Activator.CreateInstance(Marshal.GetTypeFromCLSID(new Guid("00024500-0000-0000-C000-000000000046")))))
            using (var book = ExcelUtility.CreateDocument(appObj.ComObject))
            using (var sheets = new ComWrapper<Sheets>(book.ComObject.Sheets))
            using (var sheet = new ComWrapper<Worksheet>((Worksheet)sheets.ComObject.Add()))
            using (var printHeaders = new ComWrapper<Range>(sheet.ComObject.Range["A1"]))
            using (var printRange = new ComWrapper<Range>(printHeaders.ComObject.Resize[dataCount, columnCount]))
            {
                // All values are gathered in one array and written to the sheet in a single COM
                // assignment.
                var datas = new object[dataCount, columnCount];
                int rowIndex = 0;


                foreach (var item in singleItems)
                {
                    datas[rowIndex, 0] = item.Key;
                    datas[rowIndex, 1] = item.Value;
                    rowIndex++;
                }
                for (int i = 0; i < headerItems.Count; i++)
                {
                    datas[rowIndex, i] = headerItems[i];
                }
                rowIndex++;


                foreach (DataRow r in report.Rows)
                {
                    int data2Index = rowIndex;
                    int columnIndex = 0;
                    foreach (var i in r.ItemArray)
                    {
                        // DBNull is turned into null so those cells stay empty in the sheet.
                        datas[data2Index, columnIndex] = (i == DBNull.Value) ? null : i;
                        columnIndex++;
                    }
                    rowIndex++;
                }
                printRange.ComObject.Value = datas;

                ExcelUtility.SaveAsWithoutDialogs(appObj, book, _outputPath);
            }
            return true;
        }
    }
}
