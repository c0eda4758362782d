// Stand-in for the CAD system's Itjp.Ijcad.PlottingServices.PlotPageInfo.
namespace Itjp.Ijcad.PlottingServices
{
    public class PlotPageInfo
    {
        public int EntityCount { get; internal set; }
    }
}
