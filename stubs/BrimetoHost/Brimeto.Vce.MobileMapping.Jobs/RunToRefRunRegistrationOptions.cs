// Stand-in for Brimeto.Vce.MobileMapping.Jobs.RunToRefRunRegistrationOptions of the host application's SDK: the options of the registration of a run to a reference run.

namespace Brimeto.Vce.MobileMapping.Jobs
{
    public class RunToRefRunRegistrationOptions
    {
    }
}
