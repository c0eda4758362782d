// Stand-in for Brimeto.Vce.Geometry.Spiral of the host application's SDK: a PolySeg node from which the line runs on as a spiral (its radius going from BeginRadius to EndRadius).
namespace Brimeto.Vce.Geometry
{
    public class Spiral : Brimeto.Vce.Geometry.PolySeg.Node.Node
    {
        internal Spiral(Brimeto.Vce.Geometry.PolySeg.PolySeg owner, int index, double beginRadius, double endRadius) : base(owner, index)
        {
            BeginRadius = beginRadius;
            EndRadius = endRadius;
        }

        /// <summary>The radius at the start and at the end (infinite on a straight).</summary>
        public double BeginRadius { get; }
        public double EndRadius { get; }

        private static double Curvature(double radius) => double.IsInfinity(radius) || radius == 0.0 || double.IsNaN(radius) ? 0.0 : 1.0 / System.Math.Abs(radius);

        /// <summary>The point at distance 'at' along a spiral of the given length whose radius goes from beginRadius to endRadius, in the spiral's own axes (start at the origin, heading along X, turning towards +Y), and the direction it heads in there. Every kind is taken as a clothoid (its curvature changes linearly along it).</summary>
        public static void PositionOnSpiral(CurveDefinition curveDefinition, SpiralSubType spiralType, double beginRadius, double endRadius, double length, double at, out double angle, ref Point3D position)
        {
            double k0 = Curvature(beginRadius), k1 = Curvature(endRadius);
            double x = 0.0, y = 0.0;
            const int steps = 400;
            double h = at / steps;
            for (int i = 0; i < steps; i++)
            {
                double s = (i + 0.5) * h;
                double a = k0 * s + (k1 - k0) * s * s / (2.0 * length);
                x += h * System.Math.Cos(a);
                y += h * System.Math.Sin(a);
            }
            angle = k0 * at + (k1 - k0) * at * at / (2.0 * length);
            position = new Point3D(x, y, position.Z);
        }

        /// <summary>The length of the spiral between the radii whose chord is as long as start to end (found by halving), and the chord's angle from the spiral's start direction; false when no length up to ten chords fits.</summary>
        public static bool SolveSpiralLengthAndAngle(CurveDefinition curveDefinition, SpiralSubType spiralType, Point3D start, Point3D end, double beginRadius, double endRadius, ref double length, ref double angle)
        {
            double chord = Point3D.Distance2D(start, end);
            if (chord <= 0.0)
                return false;
            double low = chord, high = chord * 10.0;
            var position = new Point3D(0.0, 0.0);
            for (int i = 0; i < 100; i++)
            {
                double mid = (low + high) / 2.0;
                PositionOnSpiral(curveDefinition, spiralType, beginRadius, endRadius, mid, mid, out double _, ref position);
                if (System.Math.Sqrt(position.X * position.X + position.Y * position.Y) < chord) low = mid; else high = mid;
            }
            length = (low + high) / 2.0;
            PositionOnSpiral(curveDefinition, spiralType, beginRadius, endRadius, length, length, out double _, ref position);
            if (System.Math.Abs(System.Math.Sqrt(position.X * position.X + position.Y * position.Y) - chord) > 1e-3)
                return false;
            angle = System.Math.Atan2(position.Y, position.X);
            return true;
        }

        /// <summary>The side the spiral turns to.</summary>
        public Side Side { get; set; }

        /// <summary>The kind of spiral.</summary>
        public SpiralSubType SubType { get; set; }
    }
}
