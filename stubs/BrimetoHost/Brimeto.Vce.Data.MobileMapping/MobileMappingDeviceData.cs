// Stand-in for Brimeto.Vce.Data.MobileMapping.MobileMappingDeviceData of the host application's SDK: the data a capture device recorded during a run.
using Brimeto.Vce.Core;

namespace Brimeto.Vce.Data.MobileMapping
{
    public class MobileMappingDeviceData : EntityBase
    {
        public MobileMappingDeviceData(uint serialNumber)
            : base(serialNumber)
        {
        }
    }
}
