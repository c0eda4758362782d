namespace EVNETO.Common
{
    /// <summary>
    /// Kinds of symbol a location box puts where wires cross its boundary; the kind is stored with
    /// the location symbol.
    /// </summary>
    public static class LocBoxBoundarySymbolManager
    {
        /// <summary>A connector at each crossing.</summary>
        public const string SymbolTypeConnector = "Connector";

        /// <summary>A terminal at each crossing.</summary>
        public const string SymbolTypeTanshi = "Tanshi";
    }
}
