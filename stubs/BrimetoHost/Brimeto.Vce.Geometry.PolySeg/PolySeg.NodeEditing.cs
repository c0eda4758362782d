// Stand-in for Brimeto.Vce.Geometry.PolySeg.PolySeg of the host application's SDK (continued): editing by nodes (removing, copying,
// splitting, joining, break flags) and the station lookups with a segment and direction: a plain in-memory version with only the members the parts call.
using System;
using System.Linq;

namespace Brimeto.Vce.Geometry.PolySeg
{
    public partial class PolySeg
    {
        /// <summary>The nodes flagged as breaks (for the node view).</summary>
        internal System.Collections.Generic.List<int> BreakIndexes => breaks;

        /// <summary>Marks the stations stale after a node was moved.</summary>
        internal void NodesMoved() => stations = null;

        /// <summary>The segment from the node to the next (null at the last node).</summary>
        public void CreateSegment(Brimeto.Vce.Geometry.PolySeg.Node.Node node, out Brimeto.Vce.Geometry.PolySeg.Segment.Segment segment)
            => segment = node == null || node.Index + 1 >= Points.Count ? null : SegmentAt(node.Index);

        /// <summary>The point at a station (as the five-argument form) with the elevation of the line there.</summary>
        public bool FindPointFromStation(double station, out Brimeto.Vce.Geometry.PolySeg.Segment.Segment segment, out double unitParameter, out Point3D point, out Vector3D direction, out double elevation)
        {
            bool found = FindPointFromStation(station, out segment, out unitParameter, out point, out direction);
            elevation = found ? point.Z : double.NaN;
            return found;
        }

        /// <summary>Removes the node from the line.</summary>
        public void UnlinkNode(Brimeto.Vce.Geometry.PolySeg.Node.Node node)
        {
            if (node == null || node.Index >= Points.Count)
                return;
            Points.RemoveAt(node.Index);
            breaks.Remove(node.Index);
            for (int b = 0; b < breaks.Count; b++)
                if (breaks[b] > node.Index) breaks[b]--;
            var hidden = HiddenNodes.Where(h => h != node.Index).Select(h => h > node.Index ? h - 1 : h).ToList();
            HiddenNodes.Clear();
            foreach (var h in hidden) HiddenNodes.Add(h);
            ArcSegments.Clear();
            stations = null;
        }

        /// <summary>Deletes the node (as UnlinkNode).</summary>
        public void Delete(Brimeto.Vce.Geometry.PolySeg.Node.Node node) => UnlinkNode(node);

        /// <summary>Clears every break flag.</summary>
        public void ResetBreakNodeFlags() => breaks.Clear();

        /// <summary>Copies the source's nodes from first to last (inclusive) after the node given (at the start for null).</summary>
        public void CopyNodes(Brimeto.Vce.Geometry.PolySeg.Node.Node after, PolySeg source, Brimeto.Vce.Geometry.PolySeg.Node.Node first, Brimeto.Vce.Geometry.PolySeg.Node.Node last)
        {
            if (source == null || first == null || last == null || last.Index < first.Index)
                return;
            var copied = source.Points.GetRange(first.Index, last.Index - first.Index + 1);
            Points.InsertRange(after == null ? 0 : after.Index + 1, copied);
            stations = null;
        }

        /// <summary>Cuts the line after the node: the nodes from it on go to the new line (the node is in both), this line keeps the rest.</summary>
        public bool Split(Brimeto.Vce.Geometry.PolySeg.Node.Node node, out PolySeg newPolySeg)
        {
            newPolySeg = null;
            if (node == null || node.Index <= 0 || node.Index >= Points.Count - 1)
                return false;
            newPolySeg = new PolySeg(Points.Skip(node.Index));
            Points.RemoveRange(node.Index + 1, Points.Count - node.Index - 1);
            breaks.RemoveAll(b => b > node.Index);
            HiddenNodes.RemoveWhere(h => h > node.Index);
            ArcSegments.Clear();
            stations = null;
            return true;
        }

        /// <summary>Joins the other line on at the end of this one (at its start where atStart), dropping the shared point.</summary>
        public void Connect(bool atStart, PolySeg other)
        {
            if (other == null || other.Points.Count == 0)
                return;
            var adding = other.Points.ToList();
            if (atStart)
            {
                if (Points.Count > 0 && Point3D.IsDuplicate(adding[adding.Count - 1], Points[0])) adding.RemoveAt(adding.Count - 1);
                Points.InsertRange(0, adding);
            }
            else
            {
                if (Points.Count > 0 && Point3D.IsDuplicate(adding[0], Points[Points.Count - 1])) adding.RemoveAt(0);
                Points.AddRange(adding);
            }
            ArcSegments.Clear();
            stations = null;
        }

        /// <summary>Puts a node flagged as a break at each place where the line, between the nodes given, crosses the border line
        /// (a crossing at a node flags that node): false where it crosses nowhere.</summary>
        public bool Break(bool flagBreaks, bool borderClosed, PolySeg border, Brimeto.Vce.Geometry.PolySeg.Node.Node first, Brimeto.Vce.Geometry.PolySeg.Node.Node last)
        {
            if (border == null || border.Points.Count < 2 || first == null || last == null)
                return false;
            var crossings = new System.Collections.Generic.List<(int segment, double t, Point3D point)>();
            for (int i = first.Index; i < last.Index && i + 1 < Points.Count; i++)
            {
                Point3D a = Points[i], b = Points[i + 1];
                int edges = border.Points.Count - 1 + (borderClosed && !border.IsClosed ? 1 : 0);
                for (int j = 0; j < edges; j++)
                {
                    Point3D c = border.Points[j], d = border.Points[(j + 1) % border.Points.Count];
                    double den = (b.X - a.X) * (d.Y - c.Y) - (b.Y - a.Y) * (d.X - c.X);
                    if (Math.Abs(den) < 1e-12) continue;
                    double t = ((c.X - a.X) * (d.Y - c.Y) - (c.Y - a.Y) * (d.X - c.X)) / den;
                    double u = ((c.X - a.X) * (b.Y - a.Y) - (c.Y - a.Y) * (b.X - a.X)) / den;
                    if (t < -1e-9 || t > 1 + 1e-9 || u < -1e-9 || u > 1 + 1e-9) continue;
                    crossings.Add((i, t, Point3D.Lerp(a, b, Math.Max(0, Math.Min(1, t)))));
                }
            }
            if (crossings.Count == 0)
                return false;
            foreach (var crossing in crossings.OrderByDescending(c => c.segment).ThenByDescending(c => c.t))
            {
                int index;
                if (crossing.t < 1e-9) index = crossing.segment;
                else if (crossing.t > 1 - 1e-9) index = crossing.segment + 1;
                else
                {
                    index = crossing.segment + 1;
                    Points.Insert(index, crossing.point);
                    for (int b = 0; b < breaks.Count; b++)
                        if (breaks[b] >= index) breaks[b]++;
                    var hidden = HiddenNodes.Select(h => h >= index ? h + 1 : h).ToList();
                    HiddenNodes.Clear();
                    foreach (var h in hidden) HiddenNodes.Add(h);
                }
                if (flagBreaks && !breaks.Contains(index)) breaks.Add(index);
            }
            ArcSegments.Clear();
            stations = null;
            return true;
        }

        /// <summary>Makes the line start at its first break node (the nodes before it are dropped) and clears the break flags.</summary>
        public void RestartBroken()
        {
            if (breaks.Count > 0)
            {
                int first = breaks.Min();
                Points.RemoveRange(0, first);
                var hidden = HiddenNodes.Where(h => h >= first).Select(h => h - first).ToList();
                HiddenNodes.Clear();
                foreach (var h in hidden) HiddenNodes.Add(h);
                ArcSegments.Clear();
                stations = null;
            }
            breaks.Clear();
        }

        /// <summary>Moves every point where the delegate says.</summary>
        public void Transform(Brimeto.Vce.Geometry.PolySeg.Node.TransformPointDelegate transform)
        {
            for (int i = 0; i < Points.Count; i++)
            {
                transform(Points[i], out Point3D moved);
                Points[i] = moved;
            }
            stations = null;
        }

        /// <summary>Inserts the node's point after the node given (at the start for null).</summary>
        public void Insert(Brimeto.Vce.Geometry.PolySeg.Node.Node after, Brimeto.Vce.Geometry.PolySeg.Node.Node node)
        {
            int at = after == null ? 0 : after.Index + 1;
            Points.Insert(at, node.Point);
            for (int b = 0; b < breaks.Count; b++)
                if (breaks[b] >= at) breaks[b]++;
            ArcSegments.Clear();
            stations = null;
        }
}
}
