// Stand-in for the host's licence validator of the command line (IValidateLicenses): a command that needs a licence runs
// only when its own licence check passes; the check asks the host stand-in's licence service, which licenses nothing.
using Brimeto.Vce.Interfaces.Command;
using Brimeto.Vce.License;

namespace Brimeto.Host.Runner
{
    public class RunnerLicenseValidator : IValidateLicenses
    {
        public bool IsLicenseValid(ILicense license, string caption) => license.IsLicenseValid();
    }
}
