using EVNETO.PageObject;

namespace EVNETO.Report
{
    /// <summary>
    /// A terminal of a terminal block with the wire coming in (FROM side: the wire ends at the
    /// terminal) and the wire going out (TO side: the wire starts at it).
    /// </summary>
    public class TerminalInfoRecord
    {
        private readonly PageSymbolRecord _symbol;

        public TerminalInfoRecord(PageSymbolRecord symbol, WireInfoRecord fromWire, WireInfoRecord toWire)
        {
            _symbol = symbol;
            FromWire = fromWire;
            ToWire = toWire;
        }

        public WireInfoRecord FromWire { get; }

        public WireInfoRecord ToWire { get; }

        public long PageNodeId => _symbol.PageNodeId;

        public string Handle => _symbol.Handle;

        public double X => _symbol.X;

        public double Y => _symbol.Y;

        /// <summary>The wire of a side named "FROM" or "TO" (any case), else null.</summary>
        public WireInfoRecord GetWireInfoRecord(string side)
        {
            switch (side?.ToUpperInvariant())
            {
                case "FROM": return FromWire;
                case "TO": return ToWire;
                default: return null;
            }
        }

        /// <summary>The terminal's own attribute: TERMINAL followed by the key (ADDR, DESC or nothing).</summary>
        public string GetAsTerminalAttribute(string key)
        {
            return _symbol.GetAttributeRow("TERMINAL" + key) ?? string.Empty;
        }

        public string GetAttribute(string key)
        {
            var value = _symbol.GetAttribute(key);
            if (string.IsNullOrEmpty(value))
            {
                value = _symbol.GetAttributeRow(key);
            }
            return value ?? string.Empty;
        }

        public EVNETO.Common.Attribute.CatalogItemAttribute GetOptions()
        {
            return _symbol.GetOptions();
        }
    }
}
