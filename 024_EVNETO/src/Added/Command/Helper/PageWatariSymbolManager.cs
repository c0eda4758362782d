using System.Collections.Generic;
using System.Linq;
using EVNETO.Common.Utility;
using EVNETO.PageObject;
using Itjp.Ijcad.DatabaseServices;
using Itjp.Ijcad.EditorInput;

namespace EVNETO.Command.Helper
{
    /// <summary>
    /// The transfer (watari) symbols of a page. Transfer symbols with the same signal code join
    /// their wires, so a wire ending at one goes on at the others.
    /// </summary>
    public class PageWatariSymbolManager
    {
        private readonly List<WatariSymbol> _symbols = new List<WatariSymbol>();

        /// <summary>Reads the transfer symbols of the page's drawing.</summary>
        public void Load(Transaction tran, Database db, long pageId, Editor editor)
        {
            _symbols.Clear();
            var factory = new PageObjectFactory(tran, db, pageId);
            foreach (var entity in DwgInfoUtils.IterateModelSpace(tran, db, false).OfType<BlockReference>())
            {
                var symbol = factory.GetSymbol<WatariSymbol>(entity);
                if (symbol != null)
                {
                    _symbols.Add(symbol);
                }
            }
        }

        /// <summary>The other transfer symbols sharing a signal code with the given ones.</summary>
        public IEnumerable<WatariSymbol> GetConnectedSymbols(IEnumerable<WatariSymbol> terminated)
        {
            var ends = terminated.ToList();
            var handles = new HashSet<string>(ends.Select(s => s.Handle));
            var codes = new HashSet<string>(ends.Select(s => s.SignalCode).Where(c => !string.IsNullOrEmpty(c)));
            return _symbols.Where(s => !handles.Contains(s.Handle) && codes.Contains(s.SignalCode)).ToList();
        }

        /// <summary>True when a transfer symbol shows the wire number.</summary>
        public bool IncludeWatari(WireNoSymbol wireNo)
        {
            return wireNo != null && _symbols.Any(s => s.GetWireNoSymbolHandle() == wireNo.Handle);
        }
    }
}
