// Stand-in for the CAD system's Itjp.Ijcad.PlottingServices.PlotProgressDialog: plain, nothing is shown.
namespace Itjp.Ijcad.PlottingServices
{
    public class PlotProgressDialog
    {
    }
}
