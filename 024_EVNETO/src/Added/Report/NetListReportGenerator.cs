using EVNETO.Common.Page;
using EVNETO.Common.SQLite;
using EVNETO.PageObject;
using System.Collections.Generic;
using System.Linq;
using EVNETOApp = EVNETO.Common.EVNETOApp;

namespace EVNETO.Report
{
    /// <summary>
    /// Net list report: one row per circuit symbol and wire joined at it, sorted by tag,
    /// location and terminal.
    /// </summary>
    public class NetListReportGenerator : ReportGenerator
    {
        private readonly AddressAreaTableData _addressTableData;

        public NetListReportGenerator()
        {
            DBConnection dbconn = EVNETOApp.SystemManager.Instance.ProjectTreeManager.CurrentWorkDB;
            _addressTableData = new AddressAreaTableData(dbconn);
        }

        /// <summary>
        /// The value of one report column for a record: Handles gives the symbol id, XREF its
        /// address on the page, the rest comes from the symbol's attributes, its terminal or its
        /// wire.
        /// </summary>
        public static string GetRecordValue(string colName, CircuitSymbolWirePairRecord rec, AddressAreaTableData addressTable)
        {
            if (string.Compare(colName, "Handles", true) == 0)
            {
                return EVNETOObjId.ConvertToString(new List<EVNETOObjId>() { new EVNETOObjId(rec.PageNodeId, rec.Handle) });
            }

            var realTag = RemoveNumberFromTag(colName);
            if (realTag == "XREF")
            {
                return addressTable?.QueryAddress(rec.X, rec.Y, rec.PageNodeId) ?? string.Empty;
            }

            return rec.GetAttribute(realTag) ?? string.Empty;
        }

        protected override string GetCellValue(string colName, object obj)
        {
            return GetRecordValue(colName, obj as CircuitSymbolWirePairRecord, _addressTableData);
        }

        public override IEnumerable<object> Generate(Dictionary<ConditionColumn, IEnumerable<object>> condition)
        {
            string dbPath = EVNETOApp.SystemManager.Instance.ProjectTreeManager.CurrentWorkDB.Path;
            return new NetListDataSource(dbPath).GetRecords(condition).OrderBy(r => r);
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
