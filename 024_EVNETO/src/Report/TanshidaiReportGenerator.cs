/*
 * Lists terminal records for a required tag and location, sorted by a terminal attribute, and
 * fills each cell from the record. Wire definition tags are resolved through the record's wire
 * info first, then XREF from the address table, then the option parent id or a plain attribute.
 */
using EVNETO.Common;
using EVNETO.Common.Page;
using EVNETO.Common.SQLite;
using EVNETO.PageObject;
using System;
using System.Collections.Generic;
using System.Linq;
using EVNETOApp = EVNETO.Common.EVNETOApp;

namespace EVNETO.Report
{
    public class TanshidaiReportGenerator : ReportGenerator
    {
        /// <summary>
        /// アドレスエリアのデータ
        /// </summary>
        private readonly AddressAreaTableData _addressTableData;

        public TanshidaiReportGenerator()
        {
            DBConnection dbconn = EVNETOApp.SystemManager.Instance.ProjectTreeManager.CurrentWorkDB;
            _addressTableData = new AddressAreaTableData(dbconn);
        }

        protected override string GetCellValue(string tagName, object obj)
        {
            var rec = obj as TerminalInfoRecord;

            if (string.Compare(tagName, "Handles", true) == 0)
            {
                return EVNETOObjId.ConvertToString(new List<EVNETOObjId>() { new EVNETOObjId(rec.PageNodeId, rec.Handle) });
            }

            string value = "";
            var realTag = RemoveNumberFromTag(tagName);
            
            EVNETOApp.SystemManager.Instance.LOGGER.DebugFormat("TAG NAME = {0} ({1})", realTag, tagName);
            // Wire tags use the whole upper-cased tag split on underscores, so "SENBAN_2" asks for
            // wire "2" and its SENBAN value. When the wire or value is missing, the lookup
            // continues with the stripped tag.
            var realKey = tagName.ToUpper();
            if (realKey.StartsWith("WIREDEF") || realKey.StartsWith("SENBAN"))
            {
                var tags = realKey.Split('_');
                if (1 < tags.Length)
                {
                    var sen = rec.GetWireInfoRecord(tags[1]);
                    if (sen != null)
                    {
                        var val = sen.GetWireDefValue(tags[0]);
                        if (val != null)
                        {
                            return val;
                        }
                    }
                }
            }

            // Xref データ格納
            if (realTag == "XREF")
            {
                // The comparison above is case-sensitive, so only an upper-case XREF column
                // reaches the address table.
                return _addressTableData.QueryAddress(rec.X, rec.Y, rec.PageNodeId);
            }

            if (realTag.Equals("CatalogSeqNumber", System.StringComparison.OrdinalIgnoreCase))
            {
                return rec.GetOptions()?.ParentId.ToString() ?? string.Empty;
            }

            // ヘッダー、スタンブチェックタグ
            value = rec.GetAttribute(realTag);

            // The attribute is read with the stripped tag's own casing, and only non-empty values
            // are logged.
            if (!string.IsNullOrEmpty(value))
            {
                EVNETOApp.SystemManager.Instance.LOGGER.DebugFormat("key={0}, value={1}", realKey, value);
            }

            return value;
        }

        public override IEnumerable<object> Generate(Dictionary<ConditionColumn, IEnumerable<object>> condition)
        {
            // Both Tag and LocationNo must be present with at least one value each, otherwise an
            // ArgumentException is thrown before any data is read.
            if (!condition.ContainsKey(ConditionColumn.Tag) || !condition.ContainsKey(ConditionColumn.LocationNo)
                || !condition[ConditionColumn.Tag].Any() || !condition[ConditionColumn.LocationNo].Any())
            {
                throw new ArgumentException("器具番号、ロケーションが指定されていない");
            }

            // テーブルラベル、端子、左右端子等の情報取得
            TerminalDataSource dataReader = new TerminalDataSource(EVNETOApp.SystemManager.Instance.ProjectTreeManager.CurrentWorkDB.Path);

            // OrderBy is deferred, so sorting happens when the caller enumerates the result.
            return dataReader.GetRecords(condition)
                .OrderBy(r => r.GetAsTerminalAttribute(""));
        }

        public override string ParseCellValue(string colName, object obj)
        {
            if (obj == null)
            {
                return string.Empty;
            }

            return GetCellValue(colName, obj);
        }
    }
}
