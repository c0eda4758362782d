using Itjp.Ijcad.DatabaseServices;

namespace EVNETO.PageObject
{
    /// <summary>
    /// 機器シンボル: a device placed in a cabinet drawing (its kind is Device).
    /// </summary>
    public class DeviceSymbol : PageSymbol
    {
        public DeviceSymbol(string handle, long pageNodeId) : base(handle, pageNodeId)
        {
            symbolGroupType = SymbolGroupType.Device;
        }

        public DeviceSymbol(ObjectId objId, long pageNodeId) : base(objId, pageNodeId)
        {
            symbolGroupType = SymbolGroupType.Device;
        }

        /// <summary>The page scale (numerator / denominator) the device was drawn at.</summary>
        public double PageScale { get; set; } = 1.0;

        public override bool IsDevice()
        {
            return true;
        }
    }
}
