using Itjp.Ijcad.DatabaseServices;

namespace EVNETO.PageObject
{
    /// <summary>
    /// A rail drawn to size in a cabinet: a resizable device of its own kind.
    /// </summary>
    public class RailDeviceSymbol : ResizableDeviceSymbol
    {
        public RailDeviceSymbol(string handle, long pageNodeId) : base(handle, pageNodeId)
        {
        }

        public RailDeviceSymbol(ObjectId objId, long pageNodeId) : base(objId, pageNodeId)
        {
        }
    }
}
