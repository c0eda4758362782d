/*
 * Produces one output row per parts-list target symbol, optionally followed by that symbol's
 * option rows. Cells are filled through the static GetRecordValue so other code can reuse the same
 * lookup with its own address table. The address table is read from the work database that is
 * current when the generator is constructed, and supplies XREF values from a symbol's coordinates
 * and page.
 */
using EVNETO.Common;
using EVNETO.Common.Page;
using EVNETO.Common.SQLite;
using EVNETO.PageObject;
using System.Collections.Generic;
using System.Linq;
using EVNETOApp = EVNETO.Common.EVNETOApp;

namespace EVNETO.Report
{
    public class PartsListReportGenerator : ReportGenerator
    {
        /// <summary>
        /// アドレスエリアのデータ
        /// </summary>
        private readonly AddressAreaTableData _addressTableData;

        public PartsListReportGenerator()
        {
            DBConnection dbconn = EVNETOApp.SystemManager.Instance.ProjectTreeManager.CurrentWorkDB;
            _addressTableData = new AddressAreaTableData(dbconn);
        }

        protected override string GetCellValue(string tagName, object obj)
        {
            return GetRecordValue(tagName, obj, this._addressTableData);
        }

        /// <summary>
        /// COUNT is answered as "1" before looking at the object, since every row stands for one
        /// record. Other tags go to the symbol or option lookup, and any other object type gives an
        /// empty string.
        /// </summary>
        public static string GetRecordValue(string tagName, object obj, AddressAreaTableData address)
        {
            // カウントタグ
            if (string.Compare(tagName, "COUNT", true) == 0)
            {
                return 1.ToString(); ;
            }

            if (obj is PageSymbolRecord)
            {
                return GetSymbolValue(tagName, obj as PageSymbolRecord, address);
            }
            else if (obj is OptionRecord)
            {
                var rec = obj as OptionRecord;
                if (string.Compare(tagName, "Handles", true) == 0)
                {
                    // Option handles are built from the owning symbol's page node and handle plus
                    // the option group and item id.
                    return EVNETOObjId.ConvertToString(new List<EVNETOObjId>() { new OptionItemId(rec.OwnerPageNodeId, rec.OwnerHandle, rec.Group, rec.ItemId) });
                }
                else
                {
                    return rec.GetValue(tagName);
                }
            }

            return string.Empty;
        }

        /// <summary>
        /// Strips the trailing "_suffix" before lookups, so "Maker_1" reads Maker. XREF is resolved
        /// only when an address table is passed; with null it falls through to the attribute
        /// lookup.
        /// </summary>
        private static string GetSymbolValue(string tagName, PageSymbolRecord rec, AddressAreaTableData address)
        {
            if (string.Compare(tagName, "Handles", true) == 0)
            {
                return EVNETOObjId.ConvertToString(new List<EVNETOObjId>() { new EVNETOObjId(rec.PageNodeId, rec.Handle) });
            }

            EVNETOApp.SystemManager.Instance.LOGGER.DebugFormat("レコード出力処理：Tag={0}, Loc={1}", rec.Tag, rec.LocationNo);
            string value = "";
            var realTag = RemoveNumberFromTag(tagName);

            // Xref データ格納
            if (realTag.ToUpper() == "XREF" && address != null)
            {
                return address.QueryAddress(rec.X, rec.Y, rec.PageNodeId);
            }

            if (realTag.Equals("CatalogSeqNumber", System.StringComparison.OrdinalIgnoreCase))
            {
                return rec.GetOptions()?.ParentId.ToString() ?? string.Empty;
            }

            // The row attribute is tried with the tag as given, the plain attribute only with the
            // upper-cased tag.
            value = rec.GetAttributeRow(realTag);
            if (string.IsNullOrEmpty(value))
            {
                value = rec.GetAttribute(realTag.ToUpper());
            }

            return value;
        }

        /// <summary>
        /// Symbols keep group order and, within a group, maker then catalog number order. Options
        /// are appended as returned, without the repetition by Count that the aggregate report
        /// applies.
        /// </summary>
        public override IEnumerable<object> Generate(Dictionary<ConditionColumn, IEnumerable<object>> condition)
        {
            var hitDataSource = new PageSymbolDataSource(EVNETOApp.SystemManager.Instance.ProjectTreeManager.CurrentWorkDB.Path, true);

            var outputTargets = new List<object>();
            foreach (var group in hitDataSource.GetDeviceGroups(condition))
            {
                var symbolsToProcess = group
                    .GetRecords()
                    .Where(r => r.IsPartsListTarget)
                    .OrderBy(r => r.Maker)
                    .ThenBy(r => r.CatalogNo);

                if (!symbolsToProcess.Any())
                {
                    EVNETOApp.SystemManager.Instance.LOGGER.InfoFormat("Primary/（カタログ情報付与済みの）Terminalのシンボルが存在しない、スキップ : count={0}", group.Count);
                    continue;
                }

                EVNETOApp.SystemManager.Instance.LOGGER.InfoFormat("グループ (Tag={0}, Loc={1}) : データ数={2}、うち出力候補={3}"
                    , group.Tag, group.LocationNo, group.Count, symbolsToProcess.Count());

                foreach (var symbol in symbolsToProcess)
                {
                    outputTargets.Add(symbol);
                    if (IncludeOptions)
                    {
                        outputTargets.AddRange(OptionRecord.GetOptionRecords(symbol));
                    }
                }                
            }

            return outputTargets;
        }

        /// <summary>
        /// A null object gives an empty cell.
        /// </summary>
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
