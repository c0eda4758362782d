// Stand-in for Brimeto.Vce.Geometry.PolySeg.Node.Line of the host application's SDK: a node from which the line runs on straight to the next node.
namespace Brimeto.Vce.Geometry.PolySeg.Node
{
    public class Line : Node
    {
        internal Line(Brimeto.Vce.Geometry.PolySeg.PolySeg owner, int index) : base(owner, index)
        {
        }

        /// <summary>The vector from the node to the next one (none at the last node).</summary>
        public Brimeto.Vce.Geometry.Vector3D Direction
        {
            get
            {
                var next = Next;
                return next == null ? new Brimeto.Vce.Geometry.Vector3D(0.0, 0.0, 0.0) : new Brimeto.Vce.Geometry.Vector3D(next.Point.X - Point.X, next.Point.Y - Point.Y, next.Point.Z - Point.Z);
            }
        }

        /// <summary>A node of its own at the point, to be inserted into a line (the line takes a copy of its point).</summary>
        public Line(Brimeto.Vce.Geometry.Point3D point) : base(new Brimeto.Vce.Geometry.PolySeg.PolySeg(new[] { point }), 0)
        {
        }
    }
}
