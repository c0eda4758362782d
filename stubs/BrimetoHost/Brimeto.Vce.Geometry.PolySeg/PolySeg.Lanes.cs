// Stand-in for the host SDK's PolySeg (Brimeto.Vce.Geometry.PolySeg): the members the pavement inspection's lane code calls.
using System;
using System.Linq;

namespace Brimeto.Vce.Geometry.PolySeg
{
    public partial class PolySeg
    {
        /// <summary>The closed outline around the line at the distance either side (the left offset out, the right one back).</summary>
        public bool Expand(double distance, out PolySeg expanded)
        {
            expanded = null;
            if (Points.Count < 2 || distance <= 0)
                return false;
            Offset(Side.Left, distance, out PolySeg left);
            Offset(Side.Right, distance, out PolySeg right);
            expanded = new PolySeg();
            expanded.Add(left.Points);
            expanded.Add(right.Points.AsEnumerable().Reverse());
            expanded.Close();
            return true;
        }

        /// <summary>The box round the line's points.</summary>
        public Limits3D Envelope() => BoundingBox;

        /// <summary>The node nearest the point (in plan).</summary>
        public bool FindClosestNode(Point3D point, out Brimeto.Vce.Geometry.PolySeg.Node.Node node, bool closedNodeOnly)
        {
            node = null;
            if (Points.Count == 0)
                return false;
            int best = Enumerable.Range(0, Points.Count).OrderBy(i => Point3D.Distance2D(Points[i], point)).First();
            node = new Brimeto.Vce.Geometry.PolySeg.Node.Node(this, best);
            return true;
        }

        /// <summary>The perpendicular foot of the point on the line (between the nodes given): false where it falls off both ends by
        /// more than the tolerance; offThe is set where the nearest point is an end of the line.</summary>
        public bool FindPointFromPoint(Point3D point, Brimeto.Vce.Geometry.PolySeg.Node.Node fromNode, Brimeto.Vce.Geometry.PolySeg.Node.Node toNode,
            ref Point3D onLine, ref Brimeto.Vce.Geometry.PolySeg.Segment.Segment segment, ref double distance, ref double station, ref double offset,
            ref bool offTheEnd, double tolerance)
        {
            if (!FindPointFromPoint(point, fromNode, toNode, out Point3D foot, out var found, out double d, out double s, out double o))
                return false;
            var first = fromNode?.Point ?? Points[0];
            var last = toNode?.Point ?? Points[Points.Count - 1];
            offTheEnd = Point3D.Distance2D(foot, first) <= tolerance || Point3D.Distance2D(foot, last) <= tolerance;
            onLine = foot; segment = found; distance = d; station = s; offset = o;
            return true;
        }

        /// <summary>Merges nodes that lie on a straight line with their neighbours (the stand-in's tolerance: 1e-9).</summary>
        public void CompressRedundantNodes() => CompressRedundantNodes(1e-9);

        /// <summary>Updates the line's limits (the stand-in computes them on demand).</summary>
        public void UpdateMinmax() => UpdateMinmax(true);
    }
}
