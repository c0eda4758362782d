// Stand-in for Brimeto.Vce.Geometry.PolySeg.PolySeg of the host application's SDK (its nodes by kind): each node is given as the kind of
// element that runs on from it: an arc, spiral or parabola node where the segment to the next node is an arc, a spiral or (on a profile)
// a parabola (kept beside the arcs), a straight-line node otherwise, and a plain node at the end.
using System.Linq;

namespace Brimeto.Vce.Geometry.PolySeg
{
    public partial class PolySeg
    {
        /// <summary>The segments that are spirals, by the index of their first node: where their end tangents meet, radii, length and kind.</summary>
        internal readonly System.Collections.Generic.Dictionary<int, (Point3D tangentsMeet, double beginRadius, double endRadius, double length, SpiralSubType subType)> SpiralSegments
            = new System.Collections.Generic.Dictionary<int, (Point3D tangentsMeet, double beginRadius, double endRadius, double length, SpiralSubType subType)>();

        /// <summary>The profile segments (station in X, elevation in Y) that are parabolas, by the index of their first node: where their grades meet.</summary>
        internal readonly System.Collections.Generic.Dictionary<int, Point3D> ParabolaSegments = new System.Collections.Generic.Dictionary<int, Point3D>();

        /// <summary>A profile line (station in X, elevation in Y) from its intersection points: where a curve length is given for an intersection
        /// point's station, a symmetric parabola of that length replaces the corner (a parabola node where it begins, a node where it ends).</summary>
        internal PolySeg WithVerticalCurves(System.Collections.Generic.IDictionary<double, double> curveLengths)
        {
            var profile = new PolySeg();
            for (int i = 0; i < Points.Count; i++)
            {
                Point3D p = Points[i];
                if (i == 0 || i == Points.Count - 1 || !curveLengths.TryGetValue(p.X, out double length) || length <= 0.0)
                {
                    profile.Add(p);
                    continue;
                }
                Point3D before = Points[i - 1], after = Points[i + 1];
                double gradeIn = (p.Y - before.Y) / (p.X - before.X), gradeOut = (after.Y - p.Y) / (after.X - p.X);
                profile.Add(new Point3D(p.X - length / 2.0, p.Y - gradeIn * length / 2.0));
                profile.ParabolaSegments[profile.Count - 1] = p;
                profile.Add(new Point3D(p.X + length / 2.0, p.Y + gradeOut * length / 2.0));
            }
            return profile;
        }

        /// <summary>Before a node is put in at the index: the kinds of the segments from there on move up by one; an arc cut there goes on
        /// round the same centre in both pieces (a cut spiral or parabola keeps its kind on the first piece only).</summary>
        private void ShiftSegmentKinds(int index)
        {
            foreach (var arc in ArcSegments.Where(a => a.Key >= index).OrderByDescending(a => a.Key).ToList())
            {
                ArcSegments.Remove(arc.Key);
                ArcSegments[arc.Key + 1] = arc.Value;
            }
            if (ArcSegments.TryGetValue(index - 1, out var cut))
                ArcSegments[index] = cut;
            foreach (var spiral in SpiralSegments.Where(a => a.Key >= index).OrderByDescending(a => a.Key).ToList())
            {
                SpiralSegments.Remove(spiral.Key);
                SpiralSegments[spiral.Key + 1] = spiral.Value;
            }
            foreach (var parabola in ParabolaSegments.Where(a => a.Key >= index).OrderByDescending(a => a.Key).ToList())
            {
                ParabolaSegments.Remove(parabola.Key);
                ParabolaSegments[parabola.Key + 1] = parabola.Value;
            }
        }

        /// <summary>The node at the index (counted from 0), of its kind.</summary>
        public Brimeto.Vce.Geometry.PolySeg.Node.Node this[int index] => NodeAt(index);

        /// <summary>The node at the index, of the kind of the segment that starts there.</summary>
        internal Brimeto.Vce.Geometry.PolySeg.Node.Node NodeAt(int index)
        {
            if (ArcSegments.TryGetValue(index, out var arc) && index + 1 < Points.Count)
                return new Brimeto.Vce.Geometry.PolySeg.Node.Arc(this, index, Point3D.Distance2D(arc.centre, Points[index]), arc.side);
            if (SpiralSegments.TryGetValue(index, out var spiral) && index + 1 < Points.Count)
                return new Brimeto.Vce.Geometry.Spiral(this, index, spiral.beginRadius, spiral.endRadius) { Side = SegmentAt(index).Side, SubType = spiral.subType };
            if (ParabolaSegments.TryGetValue(index, out var vpi) && index + 1 < Points.Count)
                return new Brimeto.Vce.Geometry.PolySeg.Node.Parabola(this, index, vpi);
            if (index + 1 < Points.Count)
                return new Brimeto.Vce.Geometry.PolySeg.Node.Line(this, index);
            return new Brimeto.Vce.Geometry.PolySeg.Node.Node(this, index);
        }
    }
}
