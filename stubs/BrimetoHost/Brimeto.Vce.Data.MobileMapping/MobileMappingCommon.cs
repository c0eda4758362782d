// Stand-in for Brimeto.Vce.Data.MobileMapping.MobileMappingCommon of the host application's SDK: figures of the mobile-mapping
// systems. The number of standard cameras of a station's rig is device data no file gives: the stand-in knows no rig, so no
// station holds a full set of its images (a panoramic view then looks from the station itself).
namespace Brimeto.Vce.Data.MobileMapping
{
    public static class MobileMappingCommon
    {
        public static int kNumStandardCams => int.MaxValue;
    }
}
