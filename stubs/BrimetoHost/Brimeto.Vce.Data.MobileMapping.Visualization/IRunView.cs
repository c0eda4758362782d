// Stand-in for Brimeto.Vce.Data.MobileMapping.Visualization.IRunView of the host application's SDK: a view of a run's
// pictures: how many frames the run has and the one shown.
namespace Brimeto.Vce.Data.MobileMapping.Visualization
{
    public interface IRunView
    {
        int RunFrameCount { get; }

        int RunFrameId { get; }
    }
}
