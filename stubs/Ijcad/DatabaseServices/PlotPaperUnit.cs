// Stand-in for the CAD system's Itjp.Ijcad.DatabaseServices.PlotPaperUnit.
namespace Itjp.Ijcad.DatabaseServices
{
    public enum PlotPaperUnit
    {
        Inches = 0,
        Millimeters = 1,
        Pixels = 2,
    }
}
