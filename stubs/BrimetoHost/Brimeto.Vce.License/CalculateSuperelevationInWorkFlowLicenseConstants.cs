// Stand-in for Brimeto.Vce.License.CalculateSuperelevationInWorkFlowLicenseConstants of the host application's SDK: the
// licence feature each workflow command key is sold under. The stand-in holds the command keys the parts look up; the
// use-excess-topsoil command is taken as a takeoff feature (a choice). The licence service still answers "not licensed".
using System.Collections.Generic;

namespace Brimeto.Vce.License
{
    public static class CalculateSuperelevationInWorkFlowLicenseConstants
    {
        public static readonly IReadOnlyDictionary<string, Feature> CommandKeyToLicenseKeyMap = new Dictionary<string, Feature>
        {
            { "{58155026-2b48-11de-a882-001c231647e0}", Feature.Takeoff },
        };
    }
}
