// Stand-in for the sensor kinds of the host version 083 was written for (its MobileMappingSensorType), where a capture device's
// kind is a sensor kind: the device kinds (Mx9, InSphere360) are the stand-in's MobileMappingDeviceType values, the kind a
// mission is asked for its cameras by (FrontCamera) the stand-in's MobileMappingSensorType value. 083 takes the name through a
// global alias (Added/RunViewAliases.cs).
namespace Brimeto.Vce.HostVersion.MobileMapping
{
    public static class MobileMappingSensorType
    {
        public const Brimeto.Vce.Data.MobileMapping.MobileMappingDeviceType Mx9 = Brimeto.Vce.Data.MobileMapping.MobileMappingDeviceType.MX9;

        public const Brimeto.Vce.Data.MobileMapping.MobileMappingDeviceType InSphere360 = Brimeto.Vce.Data.MobileMapping.MobileMappingDeviceType.InSphere360;

        public const Brimeto.Vce.Data.MobileMapping.MobileMappingSensorType FrontCamera = Brimeto.Vce.Data.MobileMapping.MobileMappingSensorType.FrontCamera;
    }
}
