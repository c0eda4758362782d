// Stand-in for the CAD system's Itjp.Ijcad.DatabaseServices.PlotRotation.
namespace Itjp.Ijcad.DatabaseServices
{
    public enum PlotRotation
    {
        Degrees000 = 0,
        Degrees090 = 1,
        Degrees180 = 2,
        Degrees270 = 3,
    }
}
