using EVNETO.Common.EVNETOApp;
using EVNETO.Common.SQLite;
using EVNETO.PageObject;
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace EVNETO.Report
{
    /// <summary>
    /// Terminal block data source: the terminal symbols matching the condition, each with the
    /// numbered wires that end and start at it.
    /// </summary>
    public class TerminalDataSource
    {
        private readonly string _dbPath;

        public TerminalDataSource(string dbPath)
        {
            _dbPath = dbPath;
        }

        public IEnumerable<TerminalInfoRecord> GetRecords(IDictionary<ConditionColumn, IEnumerable<object>> condition)
        {
            // No alias in this query, so condition columns are qualified with the full table name.
            var option = condition.CreateConditionSql(ProjectDBDef.TableNames.DWG_PageSymbol.ToString());
            // IsTerminal = 1 always applies, and the condition is ANDed onto it.
            var sql = $"SELECT * FROM {ProjectDBDef.TableNames.DWG_PageSymbol}" +
                      $" WHERE {ProjectDBDef.DWG_PageSymbol.IsTerminal} = 1" +
                      (option != null ? " AND " + option : "");
            SystemManager.Instance.LOGGER.Info(sql);

            using (var connection = new DBConnection())
            {
                connection.Connect(_dbPath, true);
                var symbols = connection.Execute(sql).AsEnumerable().Select(r => new PageSymbolRecord(r, true)).ToList();
                // Every wire is loaded once and matched in memory for each symbol.
                var wires = connection.Execute(WireInfoRecord.QueryWireInfo).AsEnumerable().Select(r => new WireInfoRecord(r)).ToList();

                // Incoming is the wire whose To end is the symbol and outgoing is the wire whose
                // From end is it, both on the same page. Only the first match is used, and null
                // when there is none.
                return symbols.Select(s => new TerminalInfoRecord(
                    s,
                    wires.FirstOrDefault(w => w.PageNodeId == s.PageNodeId && w.ToSymbolHandle == s.Handle),
                    wires.FirstOrDefault(w => w.PageNodeId == s.PageNodeId && w.FromSymbolHandle == s.Handle))).ToList();
            }
        }
    }
}
