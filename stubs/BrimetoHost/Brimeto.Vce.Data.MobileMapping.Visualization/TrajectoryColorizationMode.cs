// Stand-in for Brimeto.Vce.Data.MobileMapping.Visualization.TrajectoryColorizationMode of the host application's SDK: how a
// mission's trajectory is coloured: by real-time and processed parts (mixed) or by the processed navigation's RMS.
namespace Brimeto.Vce.Data.MobileMapping.Visualization
{
    public enum TrajectoryColorizationMode
    {
        None = 0,
        Mixed = 1,
        Process = 2
    }
}
