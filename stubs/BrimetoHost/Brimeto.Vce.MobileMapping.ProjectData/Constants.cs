// Stand-in for Brimeto.Vce.MobileMapping.ProjectData.Constants of the host application's SDK: the mobile-mapping project
// data's constants. The parts only name it (an alias); none of its members is called.
namespace Brimeto.Vce.MobileMapping.ProjectData
{
    public static class Constants
    {
    }
}
