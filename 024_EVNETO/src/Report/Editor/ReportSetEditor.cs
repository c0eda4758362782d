/*
 * Combines the report editors of several pages into one table and splits an edited table back onto
 * them. Parse appends each page's non-deleted rows, in list order, to Report and renumbers the NO
 * column from 1. Commit slices Report back onto each page by that page's original row count, and
 * the last page takes every remaining row. Report must exist, from Parse, SetReport or
 * ApplyChanges, before Commit does anything. EVNETOReportSetEditor applies changed symbols to the
 * page editors and then rebuilds Report from their tables.
 */
using EVNETO.Common.EVNETOApp;
using EVNETO.Common.Utility;
using EVNETO.DBManager;
using EVNETO.PageObject;
using EVNETO.ProjectObject;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace EVNETO.Report.Editor
{
    public class ReportSetEditor : IReportEditor, IDisposable
    {
        bool _disposed = false;
        /// <summary>
        /// The list order is treated as page order by both Parse and Commit.
        /// </summary>
        private List<IReportEditor> _reports = new List<IReportEditor>();
        protected IEnumerable<IReportEditor> ReportEditors { get { return _reports; } }

        public DataTable Report { get; private set; }

        public void SetReport(DataTable dataTbl) { this.Report = dataTbl; }

        public ReportSetEditor(IEnumerable<IReportEditor> reports)
        {
            _reports.AddRange(reports);
        }
        ~ReportSetEditor()
        {
            Dispose(true);
        }

        public void Dispose()
        {
            Dispose(false);
        }

       protected virtual void Dispose(bool disposing)
        {
            // Only the first call sets the flag; later calls return at once.
            if (_disposed) return;

            _disposed = true;
        }

        /// <summary>
        /// 帳票データを取得する
        /// </summary>
        /// <returns></returns>
        public List<ReportXData> GetReportData()
        {
            List<ReportXData> reportXData = new List<ReportXData>();
            // Every editor in the set must be an EVNETOReportEditor, because the foreach cast throws
            // InvalidCastException otherwise.
            foreach (EVNETOReportEditor report in _reports)
            {
                reportXData.Add(report.ReportXData);
            }
            return reportXData;
        }

        /// <summary>
        /// ページごとに編集した帳票を結合し、テーブルを返す
        /// </summary>
        /// <returns></returns>
        public virtual DataTable Parse()
        {
            // The first page's table structure is copied. Rows of every page are appended, except
            // deleted ones.
            foreach (IReportEditor report in _reports)
            {
                // A page table that is already parsed is reused; Parse runs only for editors
                // without one.
                DataTable dt = report.Report;
                if (dt == null)
                    dt = report.Parse();

                if (this.Report == null)
                    this.Report = dt.Clone();
                {
                    foreach (DataRow row in dt.AsEnumerable())
                    {
                        if (row.RowState == DataRowState.Deleted)
                            continue;
 
                        this.Report.ImportRow(row);
                    }
                }
            }

            // Numbering runs across all pages; pages of 3 and 2 rows are numbered 1 to 5.
            if (this.Report.Columns.Contains("NO"))
            {
                for (int i = 0; i < this.Report.Rows.Count; i++)
                {
                    this.Report.Rows[i]["NO"] = i + 1;
                }
            }

            return this.Report;
        }

        /// <summary>
        /// 各ページの帳票編集へ反映する
        /// </summary>
        /// <returns></returns>
        public virtual bool Commit()
        {
            // Returns false without writing when there is no combined table, no editor, or any
            // editor without a table.
            if (this.Report == null || !_reports.Any() ||
                _reports.Any(rep => rep.Report == null))
                return false;

            bool success = true;
            int indexRow = 0;
            // The foreach cast requires every editor to be a ReportEditor.
            foreach (ReportEditor reportEditor in _reports)
            {
                int origRows = reportEditor.OriginalRowCount;   // 指定行数
                // Each page table is emptied and refilled only from the rows of its own slice.
                reportEditor.Report.Clear();

                // With original counts 20, 20 and 20 and 65 combined rows, the pages get rows 0 to
                // 19, 20 to 39 and 40 to 64. With only 30 rows, the second page gets 20 to 29 and
                // the last gets none.
                int end = Math.Min(indexRow + origRows, this.Report.Rows.Count);
                if (_reports.Last() == reportEditor) end = this.Report.Rows.Count;

                // 行挿入対応
                for (int i = indexRow; i < end; ++i)
                {
                    DataRow row = this.Report.Rows[i];
                    reportEditor.Report.ImportRow(row);
                }

                indexRow += origRows;
                reportEditor.UseIndexToRowNumber = false;
                // A failure on one page makes the result false, but the remaining pages are still
                // committed.
                success &= reportEditor.Commit();
            }

            return success;
        }
    }

    internal class EVNETOReportSetEditor : ReportSetEditor
    {
        public AddressAreaTableData AddressTable { get; set; }

        public EVNETOReportSetEditor(List<EVNETOReportEditor> reports) : base(reports) { }

        public void ApplyChanges(IEnumerable<ChangedSymbol> symbols)
        {
            List<EVNETOReportEditor> repEditors = this.ReportEditors.OfType<EVNETOReportEditor>().ToList();
            // Every page editor gets the set's address table before any change is applied.
            repEditors.ForEach(ed => ed.AddressTable = this.AddressTable);
            bool result = false;
            foreach (ChangedSymbol symbol in symbols)
            {
                for (int i = 0; i < repEditors.Count; i++)
                {
                    // A symbol goes to every page whose XData holds it, and always to the last
                    // page as well, so a symbol no page holds is still applied there.
                    if (repEditors[i].ReportXData.HasSymbol(symbol) || (i == repEditors.Count - 1))
                    {
                        if (repEditors[i].ApplyChange(symbol) != EVNETOReportEditor.ApplyStatus.None)
                            result = true;
                    }
                }
            }
            // When every apply returns None, the combined table is left unchanged.
            if (!result) return;

            // Net-list reports keep rows with repeated handles; other categories keep only the
            // first row for each handle. First() needs at least one EVNETOReportEditor.
            bool IsCableListReport = (repEditors.First().ReportXData.Category == SheetAttribute.Category.NetList);
            if (this.Report != null)
                this.Report.Clear();
            List<string> used = new List<string>();
            foreach (IReportEditor editor in this.ReportEditors)
            {
                DataTable dt = editor.Report;
                if (this.Report == null)
                {
                    // Only when no combined table exists yet is the first page's table copied
                    // whole; otherwise the cleared table is refilled from every page.
                    this.SetReport(dt.Copy());
                }
                else
                {
                    foreach (DataRow row in dt.AsEnumerable().Where(r => r.RowState != DataRowState.Deleted))
                    {
                        string handle = row["Handles"].ToString();
                        // Rows with an empty handle are always kept; a handle already imported
                        // from an earlier page is skipped.
                        if (IsCableListReport || string.IsNullOrEmpty(handle) || !used.Contains(handle))
                        {
                            this.Report.ImportRow(row);
                            used.Add(handle);
                        }
                    }
                }
            }

            // No. のふり直し
            if (this.Report.Columns.Contains("NO"))
            {
                // Deleted rows are skipped and do not advance the count, so the NO values stay
                // consecutive.
                int no = 0;
                for (int i = 0; i < this.Report.Rows.Count; i++)
                {
                    if (this.Report.Rows[i].RowState != DataRowState.Deleted)
                    {
                        no++;
                        this.Report.Rows[i]["NO"] = no;
                    }
                }
            }
        }
    }
}
