// Stand-in for the CAD system's Itjp.Ijcad.PlottingServices.PlotFactory: makes plot engines, keeps the plot state.
namespace Itjp.Ijcad.PlottingServices
{
    public static class PlotFactory
    {
        public static ProcessPlotState ProcessPlotState { get; internal set; } = ProcessPlotState.NotPlotting;

        public static PlotEngine CreatePublishEngine() => new PlotEngine();
        public static PlotEngine CreatePreviewEngine(int flags) => new PlotEngine();
    }
}
