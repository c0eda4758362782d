// Stand-in for Brimeto.Vce.Data.MobileMapping.MobileMappingBase of the host application's SDK: the side a panoramic view
// looks to (the front).
using Brimeto.Vce.Data.MobileMapping.Visualization;

namespace Brimeto.Vce.Data.MobileMapping
{
    public static class MobileMappingBase
    {
        public const ObliqueCameraOrientation FrontStatic = ObliqueCameraOrientation.Front;
    }
}
