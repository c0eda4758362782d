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

        public double Area { get { Outline.Area(out var a, out _, out _); return a; } }

        /// <summary>The area inside the outline less the holes (and plus the islands in them).</summary>
        public double TotalArea() => Area - children.Sum(c => c.TotalArea());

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
    }
}
