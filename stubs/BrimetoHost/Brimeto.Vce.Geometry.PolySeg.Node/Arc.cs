// Stand-in for Brimeto.Vce.Geometry.PolySeg.Node.Arc of the host application's SDK: a node from which the line runs on as a circular arc.
namespace Brimeto.Vce.Geometry.PolySeg.Node
{
    public class Arc : Node
    {
        internal Arc(Brimeto.Vce.Geometry.PolySeg.PolySeg owner, int index, double radius, Brimeto.Vce.Geometry.Side side) : base(owner, index)
        {
            Radius = radius;
            Side = side;
        }

        public double Radius { get; }

        /// <summary>The side the arc turns to.</summary>
        public Brimeto.Vce.Geometry.Side Side { get; }

        /// <summary>The length along the arc to the next node (from the chord and the radius).</summary>
        public double ArcLength
        {
            get
            {
                double chord = Next == null ? 0.0 : Brimeto.Vce.Geometry.Point3D.Distance2D(Point, Next.Point);
                double half = System.Math.Min(1.0, chord / (2.0 * Radius));
                return 2.0 * Radius * System.Math.Asin(half);
            }
        }

        /// <summary>Where the tangents at the arc's two ends meet: from the start, along the start tangent (the chord turned away from the arc's side by half the turned angle), by R tan(half angle).</summary>
        public Brimeto.Vce.Geometry.Point3D PointOfIntersection
        {
            get
            {
                if (Next == null)
                    return Point;
                double dx = Next.Point.X - Point.X, dy = Next.Point.Y - Point.Y;
                double chord = System.Math.Sqrt(dx * dx + dy * dy);
                if (chord == 0.0)
                    return Point;
                double half = System.Math.Asin(System.Math.Min(1.0, chord / (2.0 * Radius)));
                double tangent = Radius * System.Math.Tan(half);
                double turn = Side == Brimeto.Vce.Geometry.Side.Left ? -half : half;
                double ux = dx / chord, uy = dy / chord;
                double tx = ux * System.Math.Cos(turn) - uy * System.Math.Sin(turn);
                double ty = ux * System.Math.Sin(turn) + uy * System.Math.Cos(turn);
                return new Brimeto.Vce.Geometry.Point3D(Point.X + tangent * tx, Point.Y + tangent * ty, Point.Z);
            }
        }
    }
}
