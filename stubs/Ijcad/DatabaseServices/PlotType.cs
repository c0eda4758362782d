// Stand-in for the CAD system's Itjp.Ijcad.DatabaseServices.PlotType: what part of a layout is plotted.
namespace Itjp.Ijcad.DatabaseServices
{
    public enum PlotType
    {
        Display = 0,
        Extents = 1,
        Limits = 2,
        View = 3,
        Window = 4,
        Layout = 5,
    }
}
