// Stand-in for Brimeto.Vce.Units.CoordinateOrder of the host application's SDK: which plane component a coordinate shows first.
namespace Brimeto.Vce.Units
{
    public enum CoordinateOrder
    {
        NorthEast,
        EastNorth
    }
}
