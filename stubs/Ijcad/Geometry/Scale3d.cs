// Stand-in for the CAD system's Itjp.Ijcad.Geometry.Scale3d: per-axis scale factors.
namespace Itjp.Ijcad.Geometry
{
    public struct Scale3d
    {
        public Scale3d(double factor) : this(factor, factor, factor) { }
        public Scale3d(double x, double y, double z) { X = x; Y = y; Z = z; }

        public double X { get; }
        public double Y { get; }
        public double Z { get; }

        public override string ToString() => $"({X},{Y},{Z})";
    }
}
