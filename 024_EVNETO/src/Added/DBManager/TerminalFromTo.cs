using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;

namespace EVNETO.DBManager
{
    /// <summary>
    /// A wire passing a symbol: the terminal it comes in on and the one it leaves by. Either side
    /// may be missing. Stored in the diff table as "[from&gt;to]" entries.
    /// </summary>
    public class TerminalFromTo
    {
        public TerminalFromTo(SymbolTerminal from, SymbolTerminal to)
        {
            From = from;
            To = to;
        }

        public TerminalFromTo(TerminalFromTo other)
            : this(other.From == null ? null : new SymbolTerminal(other.From), other.To == null ? null : new SymbolTerminal(other.To))
        {
        }

        public SymbolTerminal From { get; private set; }
        public SymbolTerminal To { get; private set; }

        /// <summary>The change of the pair: that of a changed side, else None.</summary>
        public ObjectDiff.eState Status
        {
            get
            {
                if (From != null && From.Status != ObjectDiff.eState.None) return From.Status;
                if (To != null && To.Status != ObjectDiff.eState.None) return To.Status;
                return ObjectDiff.eState.None;
            }
        }

        public void SetFrom(SymbolTerminal from)
        {
            From = from;
        }

        public void SetTo(SymbolTerminal to)
        {
            To = to;
        }

        public static string ToDBString(IEnumerable<TerminalFromTo> list)
        {
            if (list == null)
            {
                return string.Empty;
            }
            return string.Join("", list.Select(x => "[" + (x.From?.ToString() ?? "") + ">" + (x.To?.ToString() ?? "") + "]"));
        }

        public static IEnumerable<TerminalFromTo> ParseDBString(string dbStr)
        {
            var list = new List<TerminalFromTo>();
            if (string.IsNullOrEmpty(dbStr))
            {
                return list;
            }
            foreach (Match match in Regex.Matches(dbStr, @"\[([^>\]]*)>([^\]]*)\]"))
            {
                list.Add(new TerminalFromTo(SymbolTerminal.Parse(match.Groups[1].Value), SymbolTerminal.Parse(match.Groups[2].Value)));
            }
            return list;
        }
    }
}
