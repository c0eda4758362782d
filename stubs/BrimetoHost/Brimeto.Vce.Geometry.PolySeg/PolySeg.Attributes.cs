// Stand-in for Brimeto.Vce.Geometry.PolySeg.PolySeg of the host application's SDK (continued): the values a caller attaches to a
// line, and the clean-ups of its nodes the takeoff calls.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Brimeto.Vce.Geometry.PolySeg
{
    public partial class PolySeg
    {
        /// <summary>Values the caller attaches to the line (identities, flags), in the order it adds them.</summary>
        public List<object> UserDefinedAttributes { get; set; } = new List<object>();

        /// <summary>True when the line has no length (no two nodes apart in plan or height).</summary>
        public bool IsZeroLength()
        {
            for (int i = 1; i < Points.Count; i++)
                if (!Point3D.IsDuplicate(Points[i - 1], Points[i])) return false;
            return true;
        }

        /// <summary>Removes nodes that repeat the node before them (segments of no length).</summary>
        public void DeleteZeroLengthSegments()
        {
            for (int i = Points.Count - 1; i > 0; i--)
                if (Point3D.IsDuplicate(Points[i - 1], Points[i])) Points.RemoveAt(i);
            stations = null;
        }

        /// <summary>Removes inner nodes that lie within the tolerance of the straight line between their neighbours.</summary>
        public void CompressRedundantNodes(double tolerance)
        {
            for (int i = Points.Count - 2; i > 0; i--)
            {
                Point3D a = Points[i - 1], p = Points[i], b = Points[i + 1];
                double dx = b.X - a.X, dy = b.Y - a.Y, dz = b.Z - a.Z;
                double len2 = dx * dx + dy * dy + dz * dz;
                if (len2 == 0) continue;
                double t = ((p.X - a.X) * dx + (p.Y - a.Y) * dy + (p.Z - a.Z) * dz) / len2;
                if (t <= 0 || t >= 1) continue;
                double ex = a.X + t * dx - p.X, ey = a.Y + t * dy - p.Y, ez = a.Z + t * dz - p.Z;
                if (Math.Sqrt(ex * ex + ey * ey + ez * ez) <= tolerance) Points.RemoveAt(i);
            }
            stations = null;
        }

        /// <summary>Whether the line may not be edited.</summary>
        public bool ReadOnly { get; set; }

        /// <summary>Turns the line round (its last node becomes its first).</summary>
        public void Reverse()
        {
            int last = Points.Count - 2;
            var arcs = ArcSegments.ToList();
            ArcSegments.Clear();
            foreach (var arc in arcs) ArcSegments[last - arc.Key] = (arc.Value.centre, arc.Value.side == Side.Left ? Side.Right : Side.Left);
            Points.Reverse();
            stations = null;
        }

        /// <summary>Takes the other line's attached values.</summary>
        public void CopyAttributes(PolySeg other)
        {
            UserDefinedAttributes = new List<object>(other?.UserDefinedAttributes ?? new List<object>());
        }

        /// <summary>Lengthens an open line at both ends by the distance, along its end segments (in plan; heights kept).</summary>
        public void Extend(double distance)
        {
            if (Points.Count < 2 || IsClosed) return;
            Points[0] = Beyond(Points[1], Points[0], distance);
            Points[Points.Count - 1] = Beyond(Points[Points.Count - 2], Points[Points.Count - 1], distance);
            stations = null;
        }

        private static Point3D Beyond(Point3D from, Point3D to, double distance)
        {
            double dx = to.X - from.X, dy = to.Y - from.Y, length = Math.Sqrt(dx * dx + dy * dy);
            return length == 0 ? to : new Point3D(to.X + dx / length * distance, to.Y + dy / length * distance, to.Z);
        }

        /// <summary>Closes the line back to its first node (nothing when it is closed already or has under three nodes).</summary>
        public void Close()
        {
            if (Points.Count > 2 && !IsClosed)
            {
                Points.Add(Points[0]);
                stations = null;
            }
        }

        /// <summary>Whether the plan extents of the two lines overlap (and their heights too when asked).</summary>
        public bool MinMaxOverlap(PolySeg other, bool use3D)
        {
            if (other == null || Points.Count == 0 || other.Points.Count == 0) return false;
            bool apart(Func<Point3D, double> c) =>
                Points.Max(c) < other.Points.Min(c) || other.Points.Max(c) < Points.Min(c);
            return !(apart(p => p.X) || apart(p => p.Y) || (use3D && apart(p => p.Z)));
        }
        /// <summary>Closes the line back to its first node when asked (see Close()).</summary>
        public void Close(bool close)
        {
            if (close) Close();
        }
    }
}
