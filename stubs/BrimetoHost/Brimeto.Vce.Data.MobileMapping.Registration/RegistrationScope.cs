// Stand-in for Brimeto.Vce.Data.MobileMapping.Registration.RegistrationScope of the host application's SDK: what a registration's control points are picked in (a run, a mission, all runs, or the trajectory alone).

namespace Brimeto.Vce.Data.MobileMapping.Registration
{
    public enum RegistrationScope
    {
        Default,
        Standalone,
        Run,
        Mission,
        AllRuns,
    }
}
