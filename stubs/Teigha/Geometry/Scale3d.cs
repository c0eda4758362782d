// Stand-in for the CAD library's Teigha.Geometry.Scale3d: per-axis scale factors.
namespace Teigha.Geometry
{
    [System.Serializable]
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
