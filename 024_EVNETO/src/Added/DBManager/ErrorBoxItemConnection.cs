using System.Collections.Generic;
using Category = EVNETO.ProjectObject.SheetAttribute.Category;

namespace EVNETO.DBManager
{
    /// <summary>
    /// A row for the net list, one per wire pair.
    /// </summary>
    internal class ErrorBoxItemConnection : ErrorBoxItem
    {
        public ErrorBoxItemConnection(ChangedSymbol symbol, TerminalFromTo connection) : base(symbol)
        {
            Connection = connection;
        }

        /// <summary>
        /// Hidden from the grid; the four string columns show the two ends of the connection.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        public TerminalFromTo Connection { get; }

        /// <summary>
        /// Either end may be null, and its column is then empty.
        /// </summary>
        public string FromTerminal => Connection.From?.Index;
        public string FromWireNo => Connection.From?.WireNumber;
        public string ToTerminal => Connection.To?.Index;
        public string ToWireNo => Connection.To?.WireNumber;

        protected override IEnumerable<Category> Categories => new[] { Category.NetList };
    }
}
