// Stand-in for Brimeto.Vce.Geometry.Arc of the host application's SDK: the circle helpers the parts call.
using System;

namespace Brimeto.Vce.Geometry
{
    public static class Arc
    {
        /// <summary>The centre of the circle of the radius through both points: right of the chord from the first to the second for a
        /// positive radius (a curve turning right), left for a negative one (the chord's midpoint where the chord is longer than the diameter).</summary>
        public static Point3D CalculateCircleCenter(Point3D start, Point3D end, double radius)
        {
            double dx = end.X - start.X, dy = end.Y - start.Y, chord = Math.Sqrt(dx * dx + dy * dy);
            double r = Math.Abs(radius);
            double h = Math.Sqrt(Math.Max(0.0, r * r - chord * chord / 4.0));
            double side = radius > 0.0 ? -1.0 : 1.0;
            return chord == 0.0 ? start : new Point3D((start.X + end.X) / 2.0 - side * dy / chord * h, (start.Y + end.Y) / 2.0 + side * dx / chord * h, start.Z);
        }

        /// <summary>The angle (radians) between the sides a and b of a triangle whose third side is c (law of cosines).</summary>
        public static double Cos3Sides(double a, double b, double c)
            => Math.Acos(Math.Max(-1.0, Math.Min(1.0, (a * a + b * b - c * c) / (2.0 * a * b))));
    }
}
