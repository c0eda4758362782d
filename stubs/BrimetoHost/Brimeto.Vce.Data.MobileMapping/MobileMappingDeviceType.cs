// Stand-in for Brimeto.Vce.Data.MobileMapping.MobileMappingDeviceType of the host application's SDK: the kinds of mobile mapping systems and capture devices.
namespace Brimeto.Vce.Data.MobileMapping
{
    public enum MobileMappingDeviceType
    {
        Unknown,
        Camera,
        Scanner,
        MX8,
        MX9,
        MX50,
        MX60,
        MMS7,
        MMS8,
        InSphere360,
        MxTelescopicCamera,
        PanoramicCamera
    }
}
