// Stand-in for Brimeto.Vce.MobileMapping.Jobs.MissionRegistrationOptions of the host application's SDK: the options of the registration of a mission to control points.

namespace Brimeto.Vce.MobileMapping.Jobs
{
    public class MissionRegistrationOptions
    {
    }
}
