// Stand-in for Brimeto.Vce.Geometry.Vector2D of the host application's SDK: a plain 2-D vector with only the members the parts call.
using System;

namespace Brimeto.Vce.Geometry
{
    [Serializable]
    public struct Vector2D
    {
        public double X;
        public double Y;

        public Vector2D(double x, double y) { X = x; Y = y; }

        public double Length => Math.Sqrt(X * X + Y * Y);

        /// <summary>The unit vector of the same direction (a zero vector stays zero).</summary>
        public Vector2D Normalize()
        {
            var length = Length;
            return length > 0 ? new Vector2D(X / length, Y / length) : this;
        }

        public double DotProduct(Vector2D other) => X * other.X + Y * other.Y;
    }
}
