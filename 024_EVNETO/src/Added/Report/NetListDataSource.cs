using EVNETO.Common.EVNETOApp;
using EVNETO.Common.SQLite;
using EVNETO.PageObject;
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace EVNETO.Report
{
    /// <summary>
    /// Net list data source: each circuit symbol paired with every numbered wire element that
    /// starts or ends at it. The wire's own handle is returned in the WireHandle column.
    /// </summary>
    public class NetListDataSource
    {
        private readonly string _dbPath;

        public NetListDataSource(string dbPath)
        {
            _dbPath = dbPath;
        }

        /// <summary>
        /// The aliases are S for placed symbols, W for wire elements and N for the symbols carrying
        /// the wire number. The condition is rendered against alias "S", so it filters on symbol
        /// columns.
        /// </summary>
        private static string CreateSql(IDictionary<ConditionColumn, IEnumerable<object>> cond)
        {
            var option = cond.CreateConditionSql("S");
            // The wire's Handle is renamed WireHandle so that it does not clash with the symbol's
            // Handle column in the result.
            return "SELECT" +
                $" S.{ProjectDBDef.DWG_PageSymbol.Handle}, S.{ProjectDBDef.DWG_PageSymbol.PageNodeId}, S.{ProjectDBDef.DWG_PageSymbol.Tag}," +
                $" S.{ProjectDBDef.DWG_PageSymbol.LocationNo}, S.{ProjectDBDef.DWG_PageSymbol.Maker}, S.{ProjectDBDef.DWG_PageSymbol.CatalogNo}," +
                $" S.{ProjectDBDef.DWG_PageSymbol.SymbolGroupType}, S.{ProjectDBDef.DWG_PageSymbol.IsParent}, S.{ProjectDBDef.DWG_PageSymbol.IsTerminal}," +
                $" S.{ProjectDBDef.DWG_PageSymbol.Contact}, S.{ProjectDBDef.DWG_PageSymbol.X}, S.{ProjectDBDef.DWG_PageSymbol.Y}, S.{ProjectDBDef.DWG_PageSymbol.Attributes}," +
                $" W.{ProjectDBDef.DWG_WireElement.Handle} AS WireHandle, W.{ProjectDBDef.DWG_WireElement.WireNo}," +
                $" W.{ProjectDBDef.DWG_WireElement.FromX}, W.{ProjectDBDef.DWG_WireElement.FromY}, W.{ProjectDBDef.DWG_WireElement.FromHandle}, W.{ProjectDBDef.DWG_WireElement.FromTerminalNo}," +
                $" W.{ProjectDBDef.DWG_WireElement.ToX}, W.{ProjectDBDef.DWG_WireElement.ToY}, W.{ProjectDBDef.DWG_WireElement.ToHandle}, W.{ProjectDBDef.DWG_WireElement.ToTerminalNo}," +
                $" W.{ProjectDBDef.DWG_WireElement.SignalCode}," +
                $" N.{ProjectDBDef.DWG_SenbanSymbol.WireName}, N.{ProjectDBDef.DWG_SenbanSymbol.Color}, N.{ProjectDBDef.DWG_SenbanSymbol.Kind}," +
                $" N.{ProjectDBDef.DWG_SenbanSymbol.Width}, N.{ProjectDBDef.DWG_SenbanSymbol.Desc}, N.{ProjectDBDef.DWG_SenbanSymbol.WireNumberType}" +
                $" FROM {ProjectDBDef.TableNames.DWG_PageSymbol} S" +
                $" INNER JOIN {ProjectDBDef.TableNames.DWG_WireElement} W" +
                $" ON (W.{ProjectDBDef.DWG_WireElement.PageNodeId} = S.{ProjectDBDef.DWG_PageSymbol.PageNodeId}" +
                $" AND (W.{ProjectDBDef.DWG_WireElement.FromHandle} = S.{ProjectDBDef.DWG_PageSymbol.Handle} OR W.{ProjectDBDef.DWG_WireElement.ToHandle} = S.{ProjectDBDef.DWG_PageSymbol.Handle}))" +
                $" INNER JOIN {ProjectDBDef.TableNames.DWG_SenbanSymbol} N" +
                $" ON (W.{ProjectDBDef.DWG_WireElement.WireNoPageNodeId} = N.{ProjectDBDef.DWG_SenbanSymbol.PageNodeId}" +
                $" AND W.{ProjectDBDef.DWG_WireElement.WireNoHandle} = N.{ProjectDBDef.DWG_SenbanSymbol.Handle})" +
                (option != null ? " WHERE " + option : "");
        }

        /// <summary>
        /// The condition may be null.
        /// </summary>
        public IEnumerable<CircuitSymbolWirePairRecord> GetRecords(IDictionary<ConditionColumn, IEnumerable<object>> condition = null)
        {
            var sql = CreateSql(condition);
            // The full SQL text is logged at Info level on every call.
            SystemManager.Instance.LOGGER.Info(sql);
            using (var connection = new DBConnection())
            {
                connection.Connect(_dbPath, true);
                var table = connection.Execute(sql);
                // Records are built here, before the connection is disposed, and are not rebuilt
                // on each enumeration.
                return table.AsEnumerable().Select(r => new CircuitSymbolWirePairRecord(r, true)).ToList();
            }
        }
    }
}
