// Stand-in for the CAD system's Itjp.Ijcad.PlottingServices.MatchingPolicy.
namespace Itjp.Ijcad.PlottingServices
{
    public enum MatchingPolicy
    {
        MatchDisabled = 1,
        MatchEnabled = 2,
        MatchEnabledCustom = 3,
        MatchEnabledTmpCustom = 4,
    }
}
