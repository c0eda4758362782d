/*
 * Holds one wire element's link data: two points and a link index given at construction. IsDivided
 * always reports false, and both connected-symbol lookups always return null whatever database is
 * passed.
 */
using EVNETO.Command.Helper;
using EVNETO.Common.SQLite;
using Itjp.Ijcad.DatabaseServices;
using Itjp.Ijcad.Geometry;

namespace EVNETO.PageObject
{
    /// <summary>
    /// 配線要素のリンク情報(始点、終点、リンク番号)を保持するクラス。
    /// 結線先のSymbolは保持しない。
    /// </summary>
    public class WireElementLinkImpl : WireElementLink
    {
        private readonly int _index;

        /// <summary>
        /// Returned as the From point.
        /// </summary>
        private readonly Point3d _point1;

        /// <summary>
        /// Returned as the To point.
        /// </summary>
        private readonly Point3d _point2;

        public WireElementLinkImpl(Point3d pt1, Point3d pt2, int idx)
        {
            _point1 = pt1;
            _point2 = pt2;
            _index = idx;
        }

        public bool IsDivided()
        {
            return false;
        }

        public int GetLinkIndex()
        {
            return _index;
        }

        public Point3d GetFromPoint()
        {
            return _point1;
        }

        /// <summary>
        /// The db argument is not used; no symbol is looked up.
        /// </summary>
        public CircuitSymbol GetFromCircuitSymbol(Database db)
        {
            return null;
        }

        public Point3d GetToPoint()
        {
            return _point2;
        }

        public CircuitSymbol GetToCircuitSymbol(Database db)
        {
            return null;
        }
    }
}
