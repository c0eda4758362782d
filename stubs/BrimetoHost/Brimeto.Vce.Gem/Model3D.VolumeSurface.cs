// Stand-in for Brimeto.Vce.Gem.Model3D of the host application's SDK (continued): the surface as a volume surface (IComputeVolume),
// an isopach whose heights are the depths of the first surface over the second (positive: cut), and the region outlines
// profiled into its triangles; its type GUID, by which a container adds a new surface.
using System;
using System.Collections.Generic;
using System.Linq;
using Brimeto.Vce.Core.Components;
using Brimeto.Vce.Geometry;
using Brimeto.Vce.Geometry.Region;

namespace Brimeto.Vce.Gem
{
    [System.Runtime.InteropServices.Guid("227E464D-489E-4403-A942-613A209A8147")]
    public partial class Model3D
    {
        /// <summary>Splits the triangles the regions' outlines cross along those outlines, so that each triangle lies wholly inside
        /// or outside every region (the heights stay on the triangles' planes).</summary>
        public void ProfileRegions(RegionBuilder regions, bool splitWithNoDataPoly)
        {
            if (regions == null) return;
            foreach (var outline in RegionOutlines(regions.Regions()))
                for (int i = 0; i + 1 < outline.Count; i++)
                    SplitAlong(outline[i], outline[i + 1]);
        }

        private static IEnumerable<List<Point3D>> RegionOutlines(IEnumerable<Region> regions)
        {
            foreach (var region in regions)
            {
                var outline = region.Outline.ToPoint3DArray().ToList();
                if (outline.Count > 1 && !Point3D.IsDuplicate(outline[0], outline[outline.Count - 1])) outline.Add(outline[0]);
                yield return outline;
                foreach (var child in RegionOutlines(region.ChildRegions())) yield return child;
            }
        }

        private void SplitAlong(Point3D p, Point3D q)
        {
            var segment = new List<Point3D> { p, q };
            var kept = new List<int[]>();
            foreach (var t in Triangles)
            {
                var tri = new List<Point3D> { Vertices[t[0]], Vertices[t[1]], Vertices[t[2]] };
                Func<Point3D, double> side = v => (q.X - p.X) * (v.Y - p.Y) - (q.Y - p.Y) * (v.X - p.X);
                if (!BoxesMeet(tri, segment) || !(tri.Any(v => side(v) > 1e-9) && tri.Any(v => side(v) < -1e-9)))
                {
                    kept.Add(t);
                    continue;
                }
                foreach (var part in new[] { ClipLeftOf(tri, p, q), ClipLeftOf(tri, q, p) })
                {
                    int n = Vertices.Count;
                    Vertices.AddRange(part);
                    for (int i = 1; i + 1 < part.Count; i++) kept.Add(new[] { n, n + i, n + i + 1 });
                }
            }
            Triangles.Clear();
            Triangles.AddRange(kept);
        }

        /// <summary>The regions a selection's closed boundaries close (null when it has none).</summary>
        private static RegionBuilder SelectionRegions(UserSelection selection)
        {
            if (selection == null) return null;
            var regions = new RegionBuilder { LinearErrorTolerance = RegionBuilder.DefaultErrorTolerance, MinimumAllowableArea = RegionBuilder.DefaultMinimumAllowableArea };
            int outlines = 0;
            foreach (var member in selection)
            {
                var outline = (member as Brimeto.Vce.Interfaces.SnapIn.IPolyseg)?.ComputePolySeg();
                if (outline == null || !outline.IsClosed) continue;
                regions.Add(outline);
                outlines++;
            }
            if (outlines == 0) return null;
            regions.Build();
            return regions;
        }

        /// <summary>Whether the plan point lies inside the regions (inside an outline and not in one of its holes).</summary>
        internal static bool InsideRegions(IEnumerable<Region> regions, double x, double y)
        {
            foreach (var region in regions)
                if (Inside(region.Outline.ToPoint3DArray(), x, y))
                    return !InsideRegions(region.ChildRegions(), x, y);
            return false;
        }

        /// <summary>
        /// Integrates the isopach's depths (less the adjustment) over the regions (null: everywhere): cut where positive, fill where
        /// negative, level where zero. A hole's part counts against its outline's. Triangles under the tolerance in plan are left out;
        /// those with a part inside the regions are flagged. The statistics of the region are gathered.
        /// </summary>
        internal static DtmVolumes.Results IntegrateIsopach(Model3D isopach, RegionBuilder regions, double adjustment, double tolerance,
            short[] flags, short flag, out SurfaceStats stats)
        {
            var totals = new double[8];
            double plan = 0.0;
            stats = default(SurfaceStats);
            double maxCut = 0.0, maxFill = 0.0;
            var pieces = new List<Tuple<List<Point3D>, int>>();
            if (regions == null)
                pieces.Add(Tuple.Create<List<Point3D>, int>(null, 1));
            else
                foreach (var region in regions.Regions()) AddOutlines(region, 1, pieces);
            for (int t = 0; t < isopach.Triangles.Count; t++)
            {
                Point3D a = isopach.Vertices[isopach.Triangles[t][0]], b = isopach.Vertices[isopach.Triangles[t][1]], c = isopach.Vertices[isopach.Triangles[t][2]];
                var tri = Ccw(a, b, c);
                if (tri == null || PlanArea(tri) <= tolerance) continue;
                foreach (var outline in pieces)
                {
                    var piece = outline.Item1 ?? tri;
                    if (outline.Item1 != null)
                        for (int i = 0; i < 3 && piece.Count > 0; i++) piece = ClipLeftOf(piece, tri[i], tri[(i + 1) % 3]);
                    if (piece.Count < 3) continue;
                    var lifted = piece.Select(v => new Point3D(v.X, v.Y, PlaneZ(tri, v) - adjustment)).ToList();
                    plan += outline.Item2 * PlanArea(piece);
                    Integrate(ClipByHeight(lifted, true), outline.Item2, totals, 0);
                    Integrate(ClipByHeight(lifted, false), outline.Item2, totals, 1);
                    if (outline.Item2 > 0)
                    {
                        if (flags != null && t < flags.Length) flags[t] = flag;
                        foreach (var v in lifted)
                        {
                            if (v.Z > maxCut) { maxCut = v.Z; stats.MaxCut = v; }
                            if (v.Z < maxFill) { maxFill = v.Z; stats.MaxFill = v; }
                        }
                    }
                }
            }
            stats.AreaPlan = plan;
            stats.AvgCutDepth = totals[2] > 0 ? totals[0] / totals[2] : 0.0;
            stats.AvgFillDepth = totals[3] > 0 ? totals[1] / totals[3] : 0.0;
            return new DtmVolumes.Results
            {
                CutVolume = totals[0], FillVolume = totals[1], CutArea = totals[2], FillArea = totals[3],
                areaZero = Math.Max(0.0, plan - totals[2] - totals[3])
            };
        }

        private static void AddOutlines(Region region, int sign, List<Tuple<List<Point3D>, int>> pieces)
        {
            var outline = region.Outline.ToPoint3DArray().ToList();
            if (outline.Count > 1 && Point3D.IsDuplicate(outline[0], outline[outline.Count - 1])) outline.RemoveAt(outline.Count - 1);
            pieces.Add(Tuple.Create(outline, sign));
            foreach (var child in region.ChildRegions()) AddOutlines(child, -sign, pieces);
        }

        private static double PlanArea(List<Point3D> polygon)
        {
            double a2 = 0.0;
            for (int i = 0; i < polygon.Count; i++)
            {
                Point3D p = polygon[i], q = polygon[(i + 1) % polygon.Count];
                a2 += p.X * q.Y - q.X * p.Y;
            }
            return Math.Abs(a2) / 2;
        }

        /// <summary>The sloped area of the surface's triangles inside the regions (null: all of them).</summary>
        private static double SlopedArea(Model3D surface, RegionBuilder regions)
        {
            double area = 0.0;
            foreach (var t in surface.Triangles)
            {
                Point3D a = surface.Vertices[t[0]], b = surface.Vertices[t[1]], c = surface.Vertices[t[2]];
                if (regions != null && !InsideRegions(regions.Regions(), (a.X + b.X + c.X) / 3, (a.Y + b.Y + c.Y) / 3)) continue;
                double ux = b.X - a.X, uy = b.Y - a.Y, uz = b.Z - a.Z, vx = c.X - a.X, vy = c.Y - a.Y, vz = c.Z - a.Z;
                double nx = uy * vz - uz * vy, ny = uz * vx - ux * vz, nz = ux * vy - uy * vx;
                area += Math.Sqrt(nx * nx + ny * ny + nz * nz) / 2;
            }
            return area;
        }

        /// <summary>This surface becomes the isopach's part inside the regions (the whole isopach when none).</summary>
        private void TakeIsopach(Model3D isopach, RegionBuilder regions)
        {
            if (ReferenceEquals(isopach, this)) return;
            var vertices = isopach.Vertices.ToList();
            var triangles = isopach.Triangles.ToList();
            ResetSurfaceNoTransact();
            Triangles.Clear();
            foreach (var t in triangles)
            {
                var tri = Ccw(vertices[t[0]], vertices[t[1]], vertices[t[2]]);
                if (tri == null) continue;
                if (regions != null && !InsideRegions(regions.Regions(), tri.Average(v => v.X), tri.Average(v => v.Y))) continue;
                int n = Vertices.Count;
                Vertices.AddRange(tri);
                Triangles.Add(new[] { n, n + 1, n + 2 });
            }
        }

        DtmVolumes.Results IComputeVolume.ComputeVolumes(DtmVolumes.Settings settings, IModel3D first, IModel3D second, UserSelection selection)
        {
            DtmVolumes.Results whole = null;
            // the depths of the first surface over the second: the second's heights less the first's, taken the other way round
            ComputeVolumes(new DtmVolumes.Settings { zAreaTol = settings?.zAreaTol ?? 0.0, zDatum = settings?.zDatum ?? 0.0 }, second as Model3D, first as Model3D, this, ref whole);
            return IntegrateIsopach(this, SelectionRegions(selection), settings?.verticalAdjustment ?? 0.0, settings?.zAreaTol ?? 0.0, null, 0, out _);
        }

        DtmVolumes.Results IComputeVolume.ComputeVolumesFromIsopach(DtmVolumes.Settings settings, Model3D baseSurface, IComputeVolume isopach, UserSelection selection)
            => ((IComputeVolume)this).ComputeVolumesFromIsopachRegion(settings, baseSurface, isopach, SelectionRegions(selection));

        DtmVolumes.Results IComputeVolume.ComputeVolumesFromIsopachRegion(DtmVolumes.Settings settings, Model3D baseSurface, IComputeVolume isopach, RegionBuilder regions)
        {
            if (isopach != null && !(isopach is Model3D))
                return isopach.ComputeVolumesFromIsopachRegion(settings, baseSurface, isopach, regions);
            var source = isopach as Model3D ?? this;
            var results = IntegrateIsopach(source, regions, settings?.verticalAdjustment ?? 0.0, settings?.zAreaTol ?? 0.0, null, 0, out _);
            TakeIsopach(source, regions);
            return results;
        }

        DtmVolumes.Results IComputeVolume.ComputeVolumesFromIsopachRegion(DtmVolumes.Settings settings, IModel3D model, RegionBuilder regions, int regionIndex,
            short[] triangleFlags, ref SurfaceStats stats, ref double appliedAdjustment)
        {
            appliedAdjustment = settings?.verticalAdjustment ?? 0.0;
            var results = IntegrateIsopach(this, regions, appliedAdjustment, settings?.zAreaTol ?? 0.0, triangleFlags, (short)(regionIndex + 1), out stats);
            stats.AreaSurface = model is Model3D surface ? SlopedArea(surface, regions) : 0.0;
            return results;
        }
    }
}
