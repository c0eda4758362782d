// Stand-in for the sensor kinds of the host version 083 was written for (its MobileMappingSensorType), where a capture device's
// kind is a sensor kind. The kinds the go-to-position control takes (Mx9, InSphere360) are the device kinds the manual camera
// calibration command takes (the stand-in's MobileMappingDeviceType MxTelescopicCamera and PanoramicCamera), as the command
// hands its camera to the control; the kind a mission is asked for its cameras by (FrontCamera) is the stand-in's
// MobileMappingSensorType value. 083 takes the name through a global alias (Added/RunViewAliases.cs).
namespace Brimeto.Vce.HostVersion.MobileMapping
{
    public static class MobileMappingSensorType
    {
        public const Brimeto.Vce.Data.MobileMapping.MobileMappingDeviceType Mx9 = Brimeto.Vce.Data.MobileMapping.MobileMappingDeviceType.MxTelescopicCamera;

        public const Brimeto.Vce.Data.MobileMapping.MobileMappingDeviceType InSphere360 = Brimeto.Vce.Data.MobileMapping.MobileMappingDeviceType.PanoramicCamera;

        public const Brimeto.Vce.Data.MobileMapping.MobileMappingSensorType FrontCamera = Brimeto.Vce.Data.MobileMapping.MobileMappingSensorType.FrontCamera;
    }
}
