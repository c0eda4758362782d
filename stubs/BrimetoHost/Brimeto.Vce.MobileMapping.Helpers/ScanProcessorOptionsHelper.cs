// Stand-in for Brimeto.Vce.MobileMapping.Helpers.ScanProcessorOptionsHelper of the host application's SDK: what the scan
// processing options depend on by mapping system. Plain: the stand-in knows no system that records its panoramic images at
// half resolution.
using Brimeto.Vce.Data.MobileMapping;

namespace Brimeto.Vce.MobileMapping.Helpers
{
    public static class ScanProcessorOptionsHelper
    {
        public static bool UseHalfResolution(MobileMappingDeviceType deviceType) => false;
    }
}
