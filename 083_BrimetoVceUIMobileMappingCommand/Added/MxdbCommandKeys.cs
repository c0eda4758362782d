// The keys of the part's mission database commands, which their callers name.
namespace Brimeto.Vce.UI.MobileMappingCommands.MxdbCommands
{
    internal static class MxdbCommandKeys
    {
        public const string MissionTrajectoryPlots = "MissionTrajectoryPlotsCmd";
        public const string MissionTrajectoryColorization = "MissionTrajectoryColorizationCmd";
    }
}
