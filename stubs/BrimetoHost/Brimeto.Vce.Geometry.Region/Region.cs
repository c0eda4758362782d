// Stand-in for Brimeto.Vce.Geometry.Region.Region of the host application's SDK: a plain in-memory version with only the members the parts call.
using System;
using System.Collections.Generic;
using System.Linq;
using PolySegLine = Brimeto.Vce.Geometry.PolySeg.PolySeg;

namespace Brimeto.Vce.Geometry.Region
{
    /// <summary>A closed area: its outline, and the regions nested in it (holes, then islands in the holes).</summary>
    public class Region
    {
        private readonly List<Region> children = new List<Region>();

        public Region(PolySegLine outline, int nestingLevel) { Outline = outline; NestingLevel = nestingLevel; }

        public PolySegLine Outline { get; }
        public int NestingLevel { get; internal set; }
        public PolySegLine AreaPolyseg() => Outline;
        public System.Collections.ObjectModel.ReadOnlyCollection<Region> ChildRegions() => children.AsReadOnly();
        internal List<Region> Children => children;

        public double Area() { Outline.Area(out var a, out _, out _); return a; }

        /// <summary>The area inside the outline less the holes (and plus the islands in them).</summary>
        public double TotalArea() => Area() - children.Sum(c => c.TotalArea());

        /// <summary>Whether a point lies inside the outline (ray casting in plan).</summary>
        public bool Contains(Point3D p)
        {
            var pts = Outline.ToPoint3DArray();
            bool inside = false;
            for (int i = 0, j = pts.Length - 1; i < pts.Length; j = i++)
                if ((pts[i].Y > p.Y) != (pts[j].Y > p.Y) && p.X < (pts[j].X - pts[i].X) * (p.Y - pts[i].Y) / (pts[j].Y - pts[i].Y) + pts[i].X)
                    inside = !inside;
            return inside;
        }

        /// <summary>The outline in plan (heights set to 0) and the area inside it.</summary>
        public PolySegLine FlattenedAreaPolyseg() => new PolySegLine(Outline.ToPoint3DArray().Select(p => new Point3D(p.X, p.Y, 0)));
        public double FlattenedArea() => Area();

        private uint interiorProperty;

        /// <summary>A value the caller attaches to the region's inside (0: none).</summary>
        public void SetInteriorProperty(uint value) => interiorProperty = value;
        public uint GetInteriorProperty() => interiorProperty;

        /// <summary>A point inside the region and outside its child regions: the middle of the longest inside stretch of
        /// a horizontal line through the outline's middle height.</summary>
        public Point3D InsidePoint()
        {
            var pts = Outline.ToPoint3DArray();
            if (pts.Length == 0) return Point3D.Undefined;
            double minY = pts.Min(p => p.Y), maxY = pts.Max(p => p.Y);
            for (int attempt = 1; attempt < 64; attempt++)
            {
                double y = minY + (maxY - minY) * attempt / 64.0;
                var xs = new List<double>();
                foreach (var line in new[] { this }.Concat(children))
                {
                    var q = line.Outline.ToPoint3DArray();
                    for (int i = 0, j = q.Length - 1; i < q.Length; j = i++)
                        if ((q[i].Y > y) != (q[j].Y > y))
                            xs.Add(q[i].X + (y - q[i].Y) * (q[j].X - q[i].X) / (q[j].Y - q[i].Y));
                }
                xs.Sort();
                double best = 0, bestX = double.NaN;
                for (int k = 0; k + 1 < xs.Count; k += 2)
                    if (xs[k + 1] - xs[k] > best) { best = xs[k + 1] - xs[k]; bestX = (xs[k] + xs[k + 1]) / 2; }
                if (!double.IsNaN(bestX)) return new Point3D(bestX, y, 0);
            }
            return Point3D.Undefined;
        }

        /// <summary>The region this one is nested in (null: an outermost one).</summary>
        public Region Parent { get; internal set; }

        /// <summary>Clears the marks the builder leaves on edges two regions share (the stand-in's builder leaves none).</summary>
        public void ClearCommonEdgeFlag() { }

        /// <summary>The outline, and whether the region is a hole (odd nesting level) of the one around it.</summary>
        public PolySegLine AreaPolyseg(out bool isInterior)
        {
            isInterior = NestingLevel % 2 == 1;
            return Outline;
        }

        /// <summary>The outline, whether the region is a hole, and whether its outline had gaps closed by the builder (the
        /// stand-in's builder takes closed lines only, so never).</summary>
        public PolySegLine AreaPolyseg(out bool isInterior, out bool needsCheck)
        {
            needsCheck = false;
            return AreaPolyseg(out isInterior);
        }

        /// <summary>A point inside the region (see InsidePoint()); the flag asks for one away from the outline, which that point is.</summary>
        public Point3D InsidePoint(bool awayFromEdges) => InsidePoint();

        /// <summary>Whether a point lies in the region: inside its outline, or on it when onEdgeCounts; outside its child regions
        /// when excludeChildren.</summary>
        public bool PointInRegion(Point3D point, bool onEdgeCounts, bool excludeChildren)
        {
            var where = Outline.PointInPolyseg(point);
            if (where == Primitive.None || (where == Primitive.Edge && !onEdgeCounts)) return false;
            if (excludeChildren)
                foreach (var child in children)
                    if (child.Outline.PointInPolyseg(point) == Primitive.Face) return false;
            return true;
        }

        /// <summary>The union of the regions: a region lying wholly inside another (every node of its outline in or on it) is taken
        /// into that one; the others stay as they are (the stand-in merges no partly overlapping outlines).</summary>
        public static System.Collections.ObjectModel.ReadOnlyCollection<Region> Union(List<Region> regions)
        {
            var result = new List<Region>();
            for (int i = 0; i < regions.Count; i++)
            {
                bool inside = false;
                for (int j = 0; j < regions.Count && !inside; j++)
                {
                    if (i == j) continue;
                    bool all = regions[i].Outline.ToPoint3DArray().All(p => regions[j].Outline.PointInPolyseg(p) != Primitive.None);
                    // Of two equal outlines the first is kept.
                    inside = all && (regions[i].Area() < regions[j].Area() || j < i);
                }
                if (!inside) result.Add(regions[i]);
            }
            return result.AsReadOnly();
        }

        /// <summary>The child regions taken together (the stand-in's children do not overlap: they themselves).</summary>
        public System.Collections.ObjectModel.ReadOnlyCollection<Region> ChildRegions_Union() => ChildRegions();
    }
}
