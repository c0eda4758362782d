using System.Collections.Generic;
using Itjp.Ijcad.DatabaseServices;
using Itjp.Ijcad.Geometry;

namespace EVNETO.PageObject
{
    /// <summary>
    /// A piece of a wire on a page (a segment, or a symbol a wire runs through): its links to
    /// the next elements, its signal and wire number and the wire number symbol showing it.
    /// </summary>
    public interface WireElement
    {
        string Handle { get; }
        long PageNodeId { get; }

        Common.Symbol.Symbol GetSymbol(Transaction tran, Database db);

        string GetSignalCode();
        int GetLinkCount();
        WireElementLink GetLink(int index);
        IEnumerable<WireElementLink> GetLinks();

        void SetWireNo(string wireNo);
        string GetWireNo();
        void SetWireNoSymbol(Transaction tr, Database db, WireNoSymbol wireNoSymbol);
        WireNoSymbol GetWireNoSymbol(Transaction tr, Database db);
        string GetWireNoSymbolHandle();

        Extents3d GetWireBounds();
    }
}
