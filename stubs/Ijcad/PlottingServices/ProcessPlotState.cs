// Stand-in for the CAD system's Itjp.Ijcad.PlottingServices.ProcessPlotState.
namespace Itjp.Ijcad.PlottingServices
{
    public enum ProcessPlotState
    {
        NotPlotting = 0,
        ForegroundPlotting = 1,
        BackgroundPlotting = 2,
    }
}
