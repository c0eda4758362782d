/*
 * Holds one report-set entry, meaning which report number, page node, entity handle and page
 * position a split report page has. FromRow reads the four fields from a DataRow and returns null
 * when any read throws.
 */
using EVNETO.Common.EVNETOApp;
using EVNETO.Common.Utility;
using System;
using System.Data;

namespace EVNETO.Report.Editor
{
    public class ReportSetRecord
    {
        public const int StartPageIndex = 0;    // 帳票ページ起点番号

        // DB Fields
        public long   Number { get; private set; }     // 帳票番号
        public long   PageNodeId { get; private set; }   // 対象ページノードID
        public string Handle { get; private set; }      // 対象帳票のハンドル
        public long PageIndex { get; private set; }     // ページ順序

        /// <summary>
        /// Instances can only be created through FromRow.
        /// </summary>
        private ReportSetRecord() { }

        /// <summary>
        /// DataRow から帳票レコードクラスを生成する
        /// <param name="row">DataRow</param>
        /// <returns>ReportSetRecord</returns>
        /// </summary>
        public static ReportSetRecord FromRow(DataRow row)
        {
            ReportSetRecord record = new ReportSetRecord();
            try
            {
                // The Int64 reads require these columns to be present and convertible; any failure
                // lands in the catch.
                record.Number = Misc.Field<Int64>(row, ProjectDBDef.DWG_ReportSet.Number);
                record.PageNodeId = Misc.Field<Int64>(row, ProjectDBDef.DWG_ReportSet.PageNodeId);
                record.Handle = Misc.Field<string>(row, ProjectDBDef.DWG_ReportSet.Handle);
                record.PageIndex = Misc.Field<Int64>(row, ProjectDBDef.DWG_ReportSet.pIndex);
            }
            catch
            {
                // Callers receive null instead of an exception and must check for it.
                record = null;
            }
            return record;
        }
    }
}
