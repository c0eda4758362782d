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
    }
}
