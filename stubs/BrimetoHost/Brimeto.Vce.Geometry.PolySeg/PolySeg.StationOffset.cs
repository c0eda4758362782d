// Stand-in for Brimeto.Vce.Geometry.PolySeg.PolySeg of the host application's SDK (continued): containment, the object coordinate system,
// and the nearest-point search between two nodes.
using System;
using Brimeto.Vce.Geometry;

namespace Brimeto.Vce.Geometry.PolySeg
{
    public partial class PolySeg
    {
        /// <summary>Edge where the plan position lies on the line, Face where it lies inside the closed line (even-odd rule), None elsewhere (read also as a Side).</summary>
        public PolysegPointResult PointInPolyseg(Point3D point)
        {
            bool inside = false;
            for (int i = 1; i < Points.Count; i++)
                if (Point3D.Distance2D(Points[i - 1], point) + Point3D.Distance2D(point, Points[i]) - Point3D.Distance2D(Points[i - 1], Points[i]) < 1e-9)
                    return Primitive.Edge;
            for (int i = 0, j = Points.Count - 1; i < Points.Count; j = i++)
            {
                var a = Points[i]; var b = Points[j];
                if ((a.Y > point.Y) != (b.Y > point.Y) && point.X < (b.X - a.X) * (point.Y - a.Y) / (b.Y - a.Y) + a.X)
                    inside = !inside;
            }
            return inside ? Primitive.Face : Primitive.None;
        }

        /// <summary>The line's object coordinate system to world transform; null for a line drawn in the world plan.</summary>
        public Matrix4D OCSToWorld { get; set; }

        /// <summary>The nearest point on the line (between the nodes given, the whole line for null) to a point: its segment, the point's
        /// distance from the line, its station and the point's offset (right of the line positive).</summary>
        public bool FindPointFromPoint(Point3D point, Brimeto.Vce.Geometry.PolySeg.Node.Node fromNode, Brimeto.Vce.Geometry.PolySeg.Node.Node toNode,
            out Point3D onLine, out Brimeto.Vce.Geometry.PolySeg.Segment.Segment segment, out double distance, out double station, out double offset)
        {
            onLine = Point3D.Undefined; segment = null; distance = double.NaN; station = double.NaN; offset = double.NaN;
            int first = fromNode?.Index ?? 0, last = toNode?.Index ?? Points.Count - 1;
            double best = double.MaxValue;
            for (int i = first + 1; i <= last && i < Points.Count; i++)
            {
                var a = Points[i - 1]; var b = Points[i];
                double dx = b.X - a.X, dy = b.Y - a.Y, len2 = dx * dx + dy * dy;
                if (len2 == 0) continue;
                double t = Math.Max(0, Math.Min(1, ((point.X - a.X) * dx + (point.Y - a.Y) * dy) / len2));
                var p = Point3D.Lerp(a, b, t);
                double d = Point3D.Distance2D(p, point);
                if (d < best)
                {
                    double len = Math.Sqrt(len2);
                    best = d; onLine = p; segment = new Brimeto.Vce.Geometry.PolySeg.Segment.Line(this, i - 1);
                    distance = d; station = StationAt(i - 1) + t * len;
                    offset = -(dx * (point.Y - a.Y) - dy * (point.X - a.X)) / len;
                }
            }
            return segment != null;
        }

        /// <summary>Takes a point from the line's object coordinate system to the world (unchanged for a line with none).</summary>
        public void ConvertToWCS(ref Point3D point)
        {
            if (OCSToWorld != null)
                point = OCSToWorld.Transform(point);
        }
    
        /// <summary>The transform from world to the line's own coordinate system: the inverse of OCSToWorld.</summary>
        public Matrix4D WorldToOCS => OCSToWorld == null ? null : Matrix4D.Inverse(OCSToWorld);
    }
}
