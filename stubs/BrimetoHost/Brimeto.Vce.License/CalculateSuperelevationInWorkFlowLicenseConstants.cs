// Stand-in for Brimeto.Vce.License.CalculateSuperelevationInWorkFlowLicenseConstants of the host application's SDK: the
// licence map that gives the feature a command key is licensed by (only the commands the parts look up). The host's
// licence service decides whether the feature is licensed; the map only names it, so every check stays in force.
using System.Collections.Generic;

namespace Brimeto.Vce.License
{
    public static class CalculateSuperelevationInWorkFlowLicenseConstants
    {
        public static readonly IReadOnlyDictionary<string, Feature> CommandKeyToLicenseKeyMap = new Dictionary<string, Feature>
        {
            // The takeoff's use-excess-topsoil command: a site-improvement takeoff tool.
            { "{58155026-2b48-11de-a882-001c231647e0}", Feature.SiteImprovementTakeoff },
        };
    }
}
