// Stand-in for Brimeto.Vce.Gem.Model3D of the host application's SDK (continued): cut and fill volumes of an isopach (a surface
// whose heights are depths of cut, positive, or fill, negative) inside regions.
using System;
using System.Collections.Generic;
using System.Linq;
using Brimeto.Vce.Geometry;

namespace Brimeto.Vce.Gem
{
    public partial class Model3D : IModel3DInternal
    {
        /// <summary>The project the surface belongs to.</summary>
        public Brimeto.Vce.Interfaces.Client.IProject GetMyProject() => CurrentProject;

        /// <summary>The surface's internal computations (the surface itself).</summary>
        public IModel3DInternal GetInternalModel => this;

        /// <summary>
        /// Integrates the isopach's depths over the regions the builder made (a child region is a hole, its child an island):
        /// cut volume and area where the depth is positive, fill where it is negative; the centres of mass of the cut and of
        /// the fill are given back (left as they are when there is none). Triangles of a plan area under the settings'
        /// zAreaTol are skipped; the settings' vertical adjustment is added to every depth.
        /// </summary>
        public DtmVolumes.Results ComputeVolumesFromIsopachRegion(DtmVolumes.Settings settings, Model3D isopach, IModel3DInternal internalModel,
            Brimeto.Vce.Geometry.Region.RegionBuilder regions, bool perRegion, ref Point3D cutCoM, ref Point3D fillCoM)
        {
            var model = isopach ?? this;
            var totals = new double[8]; // cut volume, fill volume, cut area, fill area, cut x-moment, cut y-moment, fill x-moment, fill y-moment
            foreach (var region in regions.Regions())
                AddRegion(model, region, 1, settings, totals);
            if (totals[0] > 0) cutCoM = new Point3D(totals[4] / totals[0], totals[5] / totals[0], 0);
            if (totals[1] > 0) fillCoM = new Point3D(totals[6] / totals[1], totals[7] / totals[1], 0);
            return new DtmVolumes.Results { CutVolume = totals[0], FillVolume = totals[1], CutArea = totals[2], FillArea = totals[3] };
        }

        private static void AddRegion(Model3D model, Brimeto.Vce.Geometry.Region.Region region, int sign, DtmVolumes.Settings settings, double[] totals)
        {
            var outline = region.Outline.ToPoint3DArray().ToList();
            if (outline.Count > 1 && Point3D.IsDuplicate(outline[0], outline[outline.Count - 1])) outline.RemoveAt(outline.Count - 1);
            double adjustment = settings?.verticalAdjustment ?? 0.0;
            double tolerance = settings?.zAreaTol ?? 0.0;
            foreach (var t in model.Triangles)
            {
                Point3D a = model.Vertices[t[0]], b = model.Vertices[t[1]], c = model.Vertices[t[2]];
                double area2 = (b.X - a.X) * (c.Y - a.Y) - (c.X - a.X) * (b.Y - a.Y);
                if (Math.Abs(area2) / 2 <= tolerance) continue;
                var tri = area2 > 0 ? new List<Point3D> { a, b, c } : new List<Point3D> { a, c, b };
                // the part of the region over this triangle, with the triangle's plane height at each corner
                var piece = outline;
                for (int i = 0; i < 3 && piece.Count > 0; i++)
                    piece = ClipLeftOf(piece, tri[i], tri[(i + 1) % 3]);
                if (piece.Count < 3) continue;
                var lifted = piece.Select(p => new Point3D(p.X, p.Y, PlaneZ(tri, p) + adjustment)).ToList();
                Integrate(ClipByHeight(lifted, true), sign, totals, 0);
                Integrate(ClipByHeight(lifted, false), sign, totals, 1);
            }
            foreach (var child in region.ChildRegions())
                AddRegion(model, child, -sign, settings, totals);
        }

        /// <summary>Keeps the part of the polygon left of the directed line a→b (Sutherland–Hodgman).</summary>
        private static List<Point3D> ClipLeftOf(List<Point3D> polygon, Point3D a, Point3D b)
        {
            var result = new List<Point3D>();
            Func<Point3D, double> side = p => (b.X - a.X) * (p.Y - a.Y) - (b.Y - a.Y) * (p.X - a.X);
            for (int i = 0; i < polygon.Count; i++)
            {
                Point3D p = polygon[i], q = polygon[(i + 1) % polygon.Count];
                double sp = side(p), sq = side(q);
                if (sp >= 0) result.Add(p);
                if ((sp >= 0) != (sq >= 0))
                {
                    double u = sp / (sp - sq);
                    result.Add(new Point3D(p.X + u * (q.X - p.X), p.Y + u * (q.Y - p.Y), p.Z + u * (q.Z - p.Z)));
                }
            }
            return result;
        }

        /// <summary>Keeps the part of the polygon above (positive) or below (negative) height 0, as positive depths.</summary>
        private static List<Point3D> ClipByHeight(List<Point3D> polygon, bool positive)
        {
            var result = new List<Point3D>();
            for (int i = 0; i < polygon.Count; i++)
            {
                Point3D p = polygon[i], q = polygon[(i + 1) % polygon.Count];
                double zp = positive ? p.Z : -p.Z, zq = positive ? q.Z : -q.Z;
                if (zp >= 0) result.Add(new Point3D(p.X, p.Y, zp));
                if ((zp >= 0) != (zq >= 0))
                {
                    double u = zp / (zp - zq);
                    result.Add(new Point3D(p.X + u * (q.X - p.X), p.Y + u * (q.Y - p.Y), 0));
                }
            }
            return result;
        }

        private static double PlaneZ(List<Point3D> tri, Point3D p)
        {
            Point3D a = tri[0], b = tri[1], c = tri[2];
            double det = (b.X - a.X) * (c.Y - a.Y) - (c.X - a.X) * (b.Y - a.Y);
            double u = ((p.X - a.X) * (c.Y - a.Y) - (c.X - a.X) * (p.Y - a.Y)) / det;
            double v = ((b.X - a.X) * (p.Y - a.Y) - (p.X - a.X) * (b.Y - a.Y)) / det;
            return a.Z + u * (b.Z - a.Z) + v * (c.Z - a.Z);
        }

        /// <summary>Adds the polygon's volume (depth integrated over its plan), plan area where it has depth, and moments.</summary>
        private static void Integrate(List<Point3D> polygon, int sign, double[] totals, int kind)
        {
            if (polygon.Count < 3) return;
            Point3D o = polygon[0];
            for (int i = 1; i + 1 < polygon.Count; i++)
            {
                Point3D p = polygon[i], q = polygon[i + 1];
                double area = Math.Abs((p.X - o.X) * (q.Y - o.Y) - (q.X - o.X) * (p.Y - o.Y)) / 2;
                double zs = o.Z + p.Z + q.Z;
                double volume = area * zs / 3;
                totals[kind] += sign * volume;
                if (zs > 0) totals[2 + kind] += sign * area;
                // the integral of x·z (y·z) over a triangle with linear x and z: area/12 (Σ x_i z_i + Σx Σz)
                totals[4 + 2 * kind] += sign * area / 12 * (o.X * o.Z + p.X * p.Z + q.X * q.Z + (o.X + p.X + q.X) * zs);
                totals[5 + 2 * kind] += sign * area / 12 * (o.Y * o.Z + p.Y * p.Z + q.Y * q.Z + (o.Y + p.Y + q.Y) * zs);
            }
        }
    }
}
