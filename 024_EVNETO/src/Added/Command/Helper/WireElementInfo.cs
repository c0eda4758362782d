using EVNETO.PageObject;
using Itjp.Ijcad.DatabaseServices;

namespace EVNETO.Command.Helper
{
    /// <summary>
    /// A wire element with the wire number symbol it shows (null when it has none).
    /// </summary>
    public class WireElementInfo
    {
        public WireElementInfo(Transaction tran, Database db, WireElement element)
        {
            Element = element;
            WireNo = element.GetWireNoSymbol(tran, db);
        }

        public WireElement Element { get; }
        public WireNoSymbol WireNo { get; }
    }
}
