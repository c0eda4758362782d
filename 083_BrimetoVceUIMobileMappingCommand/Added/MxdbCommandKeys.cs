// Added: the keys of the part's mission database commands, which their callers name and no file of the first commit holds.
namespace Brimeto.Vce.UI.MobileMappingCommands.MxdbCommands
{
    internal static class MxdbCommandKeys
    {
        public const string MissionTrajectoryPlots = "MissionTrajectoryPlotsCmd";
        public const string MissionTrajectoryColorization = "MissionTrajectoryColorizationCmd";
    }
}
