// Stand-in for Brimeto.Vce.Interfaces.Units.DefNames of the host application's SDK: the first coordinate kind that names the kind of a
// container's coordinate system (one rooted on an alignment, whose X is the station, or the shared global one).
namespace Brimeto.Vce.Interfaces.Units
{
    public static class DefNames
    {
        public const CoordinateType UMIRoot = CoordinateType.Station;
        public const CoordinateType UMIGlobal = CoordinateType.Global;
    }
}
