using EVNETO.Common.EVNETOApp;
using EVNETO.Common.Page;
using EVNETO.Common.SQLite;
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace EVNETO.Command.Cable
{
    /// <summary>
    /// One cable of the work DB with the circuit symbols its wires join: a wire element ending at
    /// one of the cable's terminals comes from a "from" symbol, one starting at a terminal goes to
    /// a "to" symbol (both on the terminal's page).
    /// </summary>
    public class CableConnection
    {
        private class WireEnd
        {
            public EVNETOObjId Wire;
            public EVNETOObjId From;
            public EVNETOObjId To;
        }

        private readonly List<EVNETOObjId> _terminals;
        private readonly List<WireEnd> _wires;

        public CableRecord Record { get; }

        public string CableName => Record?.Tag ?? string.Empty;

        public List<EVNETOObjId> FromSymbols { get; }

        public List<EVNETOObjId> ToSymbols { get; }

        public List<CableConnection> OtherCablesFrom { get; } = new List<CableConnection>();

        public List<CableConnection> OtherCablesTo { get; } = new List<CableConnection>();

        private CableConnection(CableRecord record, List<WireEnd> allWires)
        {
            Record = record;
            _terminals = record.TerminalHandles.Select(h => new EVNETOObjId(record.PageNodeId, h)).ToList();
            _wires = allWires.Where(w => _terminals.Contains(w.From) || _terminals.Contains(w.To)).ToList();
            FromSymbols = _terminals.SelectMany(GetFromSymbolsOfTerminal).Distinct().ToList();
            ToSymbols = _terminals.SelectMany(GetToSymbolsOfTerminal).Distinct().ToList();
        }

        /// <summary>Every cable of the work DB with its connections.</summary>
        public static List<CableConnection> GetConnections(DBConnection conn)
        {
            var wires = new List<WireEnd>();
            var table = conn.Execute($"SELECT * FROM {ProjectDBDef.TableNames.DWG_WireElement}");
            foreach (DataRow row in table.Rows)
            {
                long page = System.Convert.ToInt64(row[ProjectDBDef.DWG_WireElement.PageNodeId.ToString()]);
                string from = row[ProjectDBDef.DWG_WireElement.FromHandle.ToString()] as string;
                string to = row[ProjectDBDef.DWG_WireElement.ToHandle.ToString()] as string;
                wires.Add(new WireEnd
                {
                    Wire = new EVNETOObjId(page, row[ProjectDBDef.DWG_WireElement.Handle.ToString()] as string),
                    From = string.IsNullOrEmpty(from) ? null : new EVNETOObjId(page, from),
                    To = string.IsNullOrEmpty(to) ? null : new EVNETOObjId(page, to),
                });
            }
            return CableRecord.GetRecords(conn, -1L).Select(r => new CableConnection(r, wires)).ToList();
        }

        public IEnumerable<EVNETOObjId> GetCableTerminals()
        {
            return _terminals;
        }

        public IEnumerable<EVNETOObjId> GetFromSymbolsOfTerminal(EVNETOObjId terminal)
        {
            return _wires.Where(w => terminal.Equals(w.To) && w.From != null).Select(w => w.From).Distinct();
        }

        public IEnumerable<EVNETOObjId> GetToSymbolsOfTerminal(EVNETOObjId terminal)
        {
            return _wires.Where(w => terminal.Equals(w.From) && w.To != null).Select(w => w.To).Distinct();
        }

        /// <summary>The wire from the terminal to the symbol, or null.</summary>
        public EVNETOObjId GetToWire(EVNETOObjId terminal, EVNETOObjId toSymbol)
        {
            return _wires.FirstOrDefault(w => terminal.Equals(w.From) && toSymbol.Equals(w.To))?.Wire;
        }

        /// <summary>The wire from the symbol to the terminal, or null.</summary>
        public EVNETOObjId GetFromWire(EVNETOObjId terminal, EVNETOObjId fromSymbol)
        {
            return _wires.FirstOrDefault(w => fromSymbol.Equals(w.From) && terminal.Equals(w.To))?.Wire;
        }
    }
}
