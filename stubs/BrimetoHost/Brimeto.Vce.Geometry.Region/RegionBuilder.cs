// Stand-in for Brimeto.Vce.Geometry.Region.RegionBuilder of the host application's SDK: a plain in-memory version with only the members the parts call.
using System;
using System.Collections.Generic;
using System.Linq;
using PolySegLine = Brimeto.Vce.Geometry.PolySeg.PolySeg;

namespace Brimeto.Vce.Geometry.Region
{
    /// <summary>Builds nested regions from closed lines: a line inside another becomes its child.</summary>
    public class RegionBuilder
    {
        private readonly List<PolySegLine> lines = new List<PolySegLine>();
        private List<Region> roots = new List<Region>();

        public double MinimumAllowableArea { get; set; }

        public void Add(PolySegLine line) => lines.Add(line);

        public void Build()
        {
            var regions = lines.Where(l => l.Count > 2)
                .Select(l => new Region(l, 0))
                .Where(r => r.Area() >= MinimumAllowableArea)
                .OrderByDescending(r => r.Area())
                .ToList();
            roots = new List<Region>();
            var placed = new List<Region>();
            foreach (var r in regions)
            {
                var first = r.Outline.ToPoint3DArray()[0];
                var parent = placed.Where(p => p.Contains(first)).OrderBy(p => p.Area()).FirstOrDefault();
                if (parent == null) roots.Add(r);
                else { r.NestingLevel = parent.NestingLevel + 1; r.Parent = parent; parent.Children.Add(r); }
                placed.Add(r);
            }
        }

        /// <summary>The outermost regions.</summary>
        public System.Collections.ObjectModel.ReadOnlyCollection<Region> Regions() => roots.AsReadOnly();

        /// <summary>How far open line ends are reached out to meet other lines, and the tolerances lines are joined within
        /// (kept for the callers that set them; the closed lines this builder takes need none of them).</summary>
        public double PolysegExtensionDistance { get; set; }
        public double LinearErrorTolerance { get; set; }
        public bool SaveFreeEnds { get; set; }

        public RegionBuilder()
        {
        }

        /// <summary>A builder that allows (true) or not (false) convex edges between facets; this builder works in plan with
        /// closed lines, so either way.</summary>
        public RegionBuilder(bool bAllowConvexFacetEdge)
        {
            AllowConvexFacetEdge = bAllowConvexFacetEdge;
        }

        public bool AllowConvexFacetEdge { get; }

        /// <summary>Builds the regions; the closed lines this builder takes have no edges to merge, so the setting changes nothing.</summary>
        public void Build(EdgeMerging edgeMerging) => Build();

        /// <summary>How closely lines are tested for touching (kept for the callers that set it; the closed lines this builder takes
        /// need no test).</summary>
        public ProximityLevel ProximityTestingLevel { get; set; }

        /// <summary>The lines added, as they were added.</summary>
        public List<PolySegLine> GetOriginalPolysegs => lines;
        /// <summary>The tolerance and smallest region area a builder takes unless told otherwise (a choice of the stand-in).</summary>
        public const double DefaultErrorTolerance = 0.001;
        public const double DefaultMinimumAllowableArea = 0.0001;

        /// <summary>The free ends: the lines added that are not closed and so close no region.</summary>
        public List<PolySegLine> FreeEndList() => lines.Where(l => !l.IsClosed).ToList();
    }
}
