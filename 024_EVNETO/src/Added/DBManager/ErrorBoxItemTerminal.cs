using System.Collections.Generic;
using Category = EVNETO.ProjectObject.SheetAttribute.Category;

namespace EVNETO.DBManager
{
    /// <summary>
    /// A row for the terminal block list, one per wire pair.
    /// </summary>
    internal class ErrorBoxItemTerminal : ErrorBoxItem
    {
        public ErrorBoxItemTerminal(ChangedSymbol symbol, TerminalFromTo connection) : base(symbol)
        {
            Connection = connection;
        }

        [System.ComponentModel.Browsable(false)]
        public TerminalFromTo Connection { get; }

        /// <summary>
        /// Either end may be null, and its column is then empty.
        /// </summary>
        public string FromTerminal => Connection.From?.Index;
        public string FromWireNo => Connection.From?.WireNumber;
        public string ToTerminal => Connection.To?.Index;
        public string ToWireNo => Connection.To?.WireNumber;

        /// <summary>
        /// A terminal block list row only, even though its columns match the net list row.
        /// </summary>
        protected override IEnumerable<Category> Categories => new[] { Category.Tanshidai };
    }
}
