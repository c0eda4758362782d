using Itjp.Ijcad.DatabaseServices;

namespace EVNETO.PageObject
{
    /// <summary>
    /// A duct drawn to size in a cabinet: a resizable device of its own kind.
    /// </summary>
    public class DuctDeviceSymbol : ResizableDeviceSymbol
    {
        public DuctDeviceSymbol(string handle, long pageNodeId) : base(handle, pageNodeId)
        {
        }

        public DuctDeviceSymbol(ObjectId objId, long pageNodeId) : base(objId, pageNodeId)
        {
        }
    }
}
