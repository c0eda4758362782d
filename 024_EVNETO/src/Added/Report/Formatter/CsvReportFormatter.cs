using EVNETO.Common.EVNETOApp;
using Itjp.Ijcad.DatabaseServices;
using Itjp.Ijcad.Geometry;
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Text;
using Category = EVNETO.ProjectObject.SheetAttribute.Category;

namespace EVNETO.Report.Formatter
{
    /// <summary>
    /// Writes a report to a CSV file (Shift_JIS, like the program's other CSV files) laid out as
    /// the Excel output: the single-attribute rows (label, value), one title row, then one row
    /// per record.
    /// </summary>
    public class CsvReportFormatter : ReportFormatter
    {
        private readonly string _outputPath;

        public CsvReportFormatter(Category category, PageObject.ReportFormInfo reportInfo, string outputPath) : base(category, reportInfo)
        {
            _outputPath = outputPath;
        }

        public override bool Output(Transaction tr, Database db, Matrix3d currentUCS, IEnumerable<object> records, Point3d? outputPoint)
        {
            db.Extmax = Point3d.Origin;
            db.Extmin = Point3d.Origin;
            InsertFormDwgData formDwgData = null;
            PageObject.ReportFormInfo info = null;
            if (!PrepareInsertForm(tr, db, currentUCS, ref formDwgData, ref info))
                return false;

            var report = CreateReport(records, formDwgData.AryAtter);
            // Single-attribute values come from the first record only. With no records, null is
            // passed.
            var singleItems = GetSingleAttrValues(formDwgData.ArySingleAttr, records.FirstOrDefault());
            var headerItems = GetHeaderItems(tr, formDwgData);

            // Report keeps a copy that still has the handle column. The file is written without
            // it.
            Report = report.Copy();
            if (report.Columns.Contains(HandleColumnName))
                report.Columns.Remove(HandleColumnName);

            // Erased only after the singles, headers and records have been taken from formDwgData.
            formDwgData.EraseExplodeObject(tr);

            var lines = new List<string>();
            lines.AddRange(singleItems.Select(item => Line(new object[] { item.Key, item.Value })));
            lines.Add(Line(headerItems.Cast<object>()));
            foreach (DataRow r in report.Rows)
            {
                // DBNull cells are written as empty fields.
                lines.Add(Line(r.ItemArray.Select(i => i == DBNull.Value ? null : i)));
            }
            // An existing file is overwritten. Characters Shift_JIS cannot encode are replaced by
            // the encoder's fallback.
            File.WriteAllLines(_outputPath, lines, Encoding.GetEncoding("Shift_JIS"));
            SystemManager.Instance.LOGGER.InfoFormat("CSV出力 : path={0}, rows={1}", _outputPath, report.Rows.Count);
            return true;
        }

        private static string Line(IEnumerable<object> values)
        {
            return string.Join(",", values.Select(v =>
            {
                var text = v?.ToString() ?? string.Empty;
                // A field containing a comma, quote or line break is wrapped in quotes, with inner
                // quotes doubled. Example: a"b,c becomes "a""b,c".
                return text.IndexOfAny(new[] { ',', '"', '\r', '\n' }) >= 0 ? "\"" + text.Replace("\"", "\"\"") + "\"" : text;
            }));
        }
    }
}
