// Stand-in for Brimeto.Vce.Data.MobileMapping.MobileMappingSensorType of the host application's SDK: the kinds of camera
// sensors of a mission.
namespace Brimeto.Vce.Data.MobileMapping
{
    public enum MobileMappingSensorType
    {
        FrontCamera,
        Mx9,
        InSphere360
    }
}
