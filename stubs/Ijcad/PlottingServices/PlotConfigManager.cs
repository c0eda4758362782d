// Stand-in for the CAD system's Itjp.Ijcad.PlottingServices.PlotConfigManager.
namespace Itjp.Ijcad.PlottingServices
{
    public static class PlotConfigManager
    {
        public static PlotConfig CurrentConfig { get; } = new PlotConfig("None");
    }
}
