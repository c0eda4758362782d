/*
 * Pairs two jumper symbols into a link whose two ends are their connection points. It always
 * reports itself as divided, with link index 0, and returns null for the circuit symbol at either
 * end.
 */
using Itjp.Ijcad.DatabaseServices;
using Itjp.Ijcad.Geometry;

namespace EVNETO.PageObject
{
    /// <summary>渡り線接続</summary>
    public class WatariLink : WireElementLink
    {
        /// <summary>渡り線１</summary>
        private readonly WatariSymbol _symbol1;
        /// <summary>渡り線２</summary>
        private readonly WatariSymbol _symbol2;

        /// <summary>初期化する。</summary>
        public WatariLink(WatariSymbol symbol1, WatariSymbol symbol2)
        {
            _symbol1 = symbol1;
            _symbol2 = symbol2;
        }

        public bool IsDivided()
        {
            return true;
        }

        public int GetLinkIndex()
        {
            return 0;
        }

        public Point3d GetFromPoint()
        {
            // Both symbols are dereferenced without a null check, so the constructor must receive
            // non-null symbols.
            return _symbol1.GetConnectionPoint();
        }

        public CircuitSymbol GetFromCircuitSymbol(Database db)
        {
            return null;
        }

        public Point3d GetToPoint()
        {
            return _symbol2.GetConnectionPoint();
        }

        public CircuitSymbol GetToCircuitSymbol(Database db)
        {
            return null;
        }
    }
}
