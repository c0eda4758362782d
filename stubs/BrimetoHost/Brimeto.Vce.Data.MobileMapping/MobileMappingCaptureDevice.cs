// Stand-in for Brimeto.Vce.Data.MobileMapping.MobileMappingCaptureDevice of the host application's SDK: a capture device of a mission (a camera or a scanner of the vehicle).
using Brimeto.Vce.Core.Components;

namespace Brimeto.Vce.Data.MobileMapping
{
    public class MobileMappingCaptureDevice : EntityContainerBase, IMobileMappingMissionMember
    {
        public MobileMappingCaptureDevice(uint serialNumber)
            : base(serialNumber)
        {
        }

        public MobileMappingMission ContainingMission => (GetSite() as MobileMappingFolder)?.ContainingMission ?? GetSite() as MobileMappingMission;

        public MobileMappingDeviceType DeviceType { get; set; }

        /// <summary>The device's calibration as the calibration file gave it.</summary>
        public string Calibration { get; set; }
    }
}
