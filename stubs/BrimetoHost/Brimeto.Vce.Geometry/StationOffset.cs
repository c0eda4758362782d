// Stand-in for Brimeto.Vce.Geometry.StationOffset of the host application's SDK: a position given by station along an alignment and offset from it.
namespace Brimeto.Vce.Geometry
{
    public class StationOffset
    {
        public double Station { get; set; }
        public double Offset { get; set; }
    }
}
