// Stand-in for Brimeto.Vce.Geometry.UnitVector3D of the host application's SDK: a direction of length one (zero when made empty).
namespace Brimeto.Vce.Geometry
{
    public struct UnitVector3D
    {
        public UnitVector3D(double x, double y, double z)
        {
            var length = System.Math.Sqrt(x * x + y * y + z * z);
            X = length > 0 ? x / length : 0;
            Y = length > 0 ? y / length : 0;
            Z = length > 0 ? z / length : 0;
        }

        public double X { get; }
        public double Y { get; }
        public double Z { get; }

        public static Vector3D operator *(UnitVector3D u, double f) => new Vector3D(u.X * f, u.Y * f, u.Z * f);
        /// <summary>The direction as a vector of length one.</summary>
        public Vector3D ToVector3D() => new Vector3D(X, Y, Z);
    }
}
