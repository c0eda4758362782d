// Stand-in for Brimeto.Vce.Geometry.PolySeg.PolySeg of the host application's SDK (offsets and profiles of offset lines, clipping a
// profile, short segments): a plain in-memory version with only the members the parts call.
using System;
using System.Linq;

namespace Brimeto.Vce.Geometry.PolySeg
{
    public partial class PolySeg
    {
        /// <summary>Removes the inner nodes that end a segment shorter than the length (the first and last nodes stay).</summary>
        public void DeleteShortSegments(bool keepEnds, double length)
        {
            for (int i = Points.Count - 2; i > 0; i--)
                if (Point3D.Distance2D(Points[i - 1], Points[i]) < length)
                {
                    ShiftSegmentKindsDown(i);
                    Points.RemoveAt(i);
                }
            stations = null;
        }

        private void ShiftSegmentKindsDown(int removed)
        {
            var arcs = ArcSegments.ToList();
            ArcSegments.Clear();
            foreach (var arc in arcs.Where(a => a.Key != removed - 1))
                ArcSegments[arc.Key >= removed ? arc.Key - 1 : arc.Key] = arc.Value;
        }

        /// <summary>The line moved sideways by the distance, to the side given (neighbouring offsets joined where they meet); false where
        /// no line is left.</summary>
        public bool Offset(Side side, double distance, ref PolySeg offset, bool keepArcs, bool joinCorners, bool removeLoops)
        {
            Offset(side, distance, out PolySeg moved);
            offset = moved;
            return offset != null && offset.Count > 1;
        }

        /// <summary>A copy of the line as the type asked for.</summary>
        public T CloneCast<T>() where T : PolySeg => (T)Clone();

        /// <summary>For a profile (station in X): cuts away the part before the box's start (Before) and after its end (After).</summary>
        public void Clip(Limits3D limits, Side sides)
        {
            double from = (sides & Side.Before) != 0 ? Math.Min(limits.ptMin.X, limits.ptMax.X) : double.NegativeInfinity;
            double to = (sides & Side.After) != 0 ? Math.Max(limits.ptMin.X, limits.ptMax.X) : double.PositiveInfinity;
            var kept = new System.Collections.Generic.List<Point3D>();
            for (int i = 0; i < Points.Count; i++)
            {
                Point3D p = Points[i];
                if (i > 0)
                {
                    Point3D q = Points[i - 1];
                    foreach (double x in new[] { from, to })
                        if ((q.X < x && p.X > x) || (q.X > x && p.X < x))
                            kept.Add(Point3D.Lerp(q, p, (x - q.X) / (p.X - q.X)));
                }
                if (p.X >= from && p.X <= to)
                    kept.Add(p);
            }
            Points.Clear();
            ArcSegments.Clear();
            Points.AddRange(kept.OrderBy(p => p.X));
            stations = null;
        }

        /// <summary>The same as the eight-argument linearize, with no options.</summary>
        public PolySeg Linearize(bool useVertical, double maximumHorizontalOffset, double maximumVerticalOffset, double maximumSegmentLength, double minimumSegmentLength, PolySeg vertical, bool keepNodes)
            => Linearize(useVertical, maximumHorizontalOffset, maximumVerticalOffset, maximumSegmentLength, minimumSegmentLength, vertical, keepNodes, 0);

        /// <summary>The profile of this line (an offset of the source line): at each of its nodes, its station against the height the
        /// source's profile gives at the source station beside it; null where the source has no profile.</summary>
        public PolySeg ComputeElevationOverrideOnOffsetPolyseg(PolySeg source, PolySeg sourceProfile)
        {
            if (source == null || sourceProfile == null || sourceProfile.Count == 0)
                return null;
            var profile = new PolySeg();
            foreach (var node in Nodes())
            {
                source.FindPointFromPoint(node.Point, out _, out double sourceStation);
                if (sourceProfile.ComputeVerticalSlopeAndGrade(sourceStation, out double elevation, out _))
                    profile.Add(new Point3D(node.Station, elevation));
            }
            return profile.Count > 0 ? profile : null;
        }
    }
}
