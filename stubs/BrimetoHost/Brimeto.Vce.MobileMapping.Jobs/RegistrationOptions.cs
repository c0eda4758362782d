// Stand-in for Brimeto.Vce.MobileMapping.Jobs.RegistrationOptions of the host application's SDK: the options of the registration of a mission's scans.

namespace Brimeto.Vce.MobileMapping.Jobs
{
    public class RegistrationOptions
    {
    }
}
