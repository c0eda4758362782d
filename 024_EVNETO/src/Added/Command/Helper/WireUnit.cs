using System.Collections.Generic;
using System.Linq;
using EVNETO.PageObject;

namespace EVNETO.Command.Helper
{
    /// <summary>
    /// One connected wire found from a start element: its elements in the order found, and the
    /// transfer (watari) symbols where it leaves the page.
    /// </summary>
    public class WireUnit
    {
        private readonly List<WireElement> _wire = new List<WireElement>();
        private readonly List<WatariSymbol> _terminated = new List<WatariSymbol>();

        public WireUnit(WireElementInfo start)
        {
            Start = start;
        }

        public WireElementInfo Start { get; }
        public IEnumerable<WireElement> Wire => _wire;
        public IEnumerable<WatariSymbol> TerminatedSymbols => _terminated;

        public void AddWireElement(WireElement element)
        {
            if (!_wire.Any(e => e.Handle == element.Handle))
            {
                _wire.Add(element);
            }
        }

        public void AddTerminatedSymbol(WatariSymbol symbol)
        {
            if (!_terminated.Any(s => s.Handle == symbol.Handle))
            {
                _terminated.Add(symbol);
            }
        }

        /// <summary>A wire was found.</summary>
        public bool IsValid()
        {
            return _wire.Count > 0;
        }

        /// <summary>
        /// The search started at a transfer symbol whose signal another transfer symbol of the
        /// same wire shares, so the start is ambiguous.
        /// </summary>
        public bool IsStartedByWatariLink()
        {
            var start = Start.Element as WatariSymbol;
            if (start == null)
            {
                return false;
            }
            return _wire.OfType<WatariSymbol>().Any(w => w.Handle != start.Handle && w.SignalCode == start.SignalCode);
        }
    }
}
