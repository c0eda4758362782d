// Stand-in for Brimeto.Vce.Geometry.Region.ProximityLevel of the host application's SDK: how closely a region builder tests lines for touching.
namespace Brimeto.Vce.Geometry.Region
{
    public enum ProximityLevel
    {
        Precise,
        LowTolerance,
        HighTolerance
    }
}
