namespace EVNETO.DBManager
{
    /// <summary>
    /// One wired terminal of a symbol: the terminal number and the wire number on it, with the change
    /// found for that wire.
    /// </summary>
    public class SymbolTerminal
    {
        public SymbolTerminal(string index, string wireNo)
        {
            Index = index ?? string.Empty;
            WireNumber = wireNo ?? string.Empty;
        }

        /// <summary>A terminal given by its number (none: empty index).</summary>
        public SymbolTerminal(int? index, string wireNo) : this(index?.ToString(), wireNo)
        {
        }

        public SymbolTerminal(SymbolTerminal other) : this(other.Index, other.WireNumber)
        {
            Status = other.Status;
        }

        public string Index { get; }
        public string WireNumber { get; set; }
        public ObjectDiff.eState Status { get; set; }

        /// <summary>"index,wireNo,state".</summary>
        public override string ToString()
        {
            return string.Join(",", Index.Replace(",", ""), WireNumber.Replace(",", ""), ((int)Status).ToString());
        }

        public static SymbolTerminal Parse(string text)
        {
            if (string.IsNullOrEmpty(text))
            {
                return null;
            }
            var parts = text.Split(',');
            if (parts.Length != 3)
            {
                return null;
            }
            return new SymbolTerminal(parts[0], parts[1]) { Status = (ObjectDiff.eState)int.Parse(parts[2]) };
        }
    }
}
