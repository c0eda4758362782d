// Stand-in for Brimeto.Vce.Gem.Model3D of the host application's SDK (continued): the volume between two surfaces (or a surface and a
// datum plane) by prisms over their overlaid triangles, the cut/fill map it leaves, and the surface's height range.
using System;
using System.Collections.Generic;
using System.Linq;
using Brimeto.Vce.Geometry;

namespace Brimeto.Vce.Gem
{
    public partial class Model3D
    {
        /// <summary>Leaves out the message a computed surface shows once.</summary>
        public bool IgnoreOneCalculateMessage { get; set; }

        /// <summary>The highest and lowest vertex heights (NaN when the surface has no vertices).</summary>
        public double MaxElevation => Vertices.Count == 0 ? double.NaN : Vertices.Max(v => v.Z);
        public double MinElevation => Vertices.Count == 0 ? double.NaN : Vertices.Min(v => v.Z);

        /// <summary>Drops the surface's triangulation so that it is computed anew.</summary>
        public void ResetSurface() => ResetSurfaceNoTransact();

        /// <summary>
        /// The volume between a first surface (null: the horizontal plane at the settings' zDatum) and a second one. The plan
        /// overlay of their triangles gives pieces on which both are planar; over each piece the height difference
        /// d = second - first is integrated: fill where d &gt; 0, cut where d &lt; 0 (volumes and plan areas, both positive), level
        /// where d = 0. Inside a closed boundary of the settings only the pieces whose centroid lies within it count. The map
        /// given (if any) is rebuilt as the pieces with their d as heights.
        /// </summary>
        public static void ComputeVolumes(DtmVolumes.Settings settings, Model3D first, Model3D second, Model3D map, ref DtmVolumes.Results results)
        {
            if (results == null) results = new DtmVolumes.Results();
            var pieces = new List<List<Point3D>>();
            if (second != null)
            {
                foreach (var tb in second.Triangles)
                {
                    var b = Ccw(second.Vertices[tb[0]], second.Vertices[tb[1]], second.Vertices[tb[2]]);
                    if (b == null) continue;
                    if (first == null)
                    {
                        double datum = settings?.zDatum ?? 0.0;
                        pieces.Add(b.Select(p => new Point3D(p.X, p.Y, p.Z - datum)).ToList());
                        continue;
                    }
                    foreach (var ta in first.Triangles)
                    {
                        var a = Ccw(first.Vertices[ta[0]], first.Vertices[ta[1]], first.Vertices[ta[2]]);
                        if (a == null || !BoxesMeet(a, b)) continue;
                        var piece = b;
                        for (int i = 0; i < 3 && piece.Count > 0; i++)
                            piece = ClipLeftOf(piece, a[i], a[(i + 1) % 3]);
                        if (piece.Count < 3) continue;
                        pieces.Add(piece.Select(p => new Point3D(p.X, p.Y, PlaneZ(b, p) - PlaneZ(a, p))).ToList());
                    }
                }
            }
            Point3D[] boundary = settings?.boundary != null && settings.boundary.IsClosed ? settings.boundary.ToPoint3DArray() : null;
            map?.ResetSurfaceNoTransact();
            var totals = new double[8]; // fill volume, cut volume, fill area, cut area, then moments (unused here)
            double area = 0.0;
            foreach (var piece in pieces)
            {
                for (int i = 1; i + 1 < piece.Count; i++)
                {
                    var tri = new List<Point3D> { piece[0], piece[i], piece[i + 1] };
                    double a2 = (tri[1].X - tri[0].X) * (tri[2].Y - tri[0].Y) - (tri[2].X - tri[0].X) * (tri[1].Y - tri[0].Y);
                    if (Math.Abs(a2) / 2 <= (settings?.zAreaTol ?? 0.0)) continue;
                    if (boundary != null && !Inside(boundary, (tri[0].X + tri[1].X + tri[2].X) / 3, (tri[0].Y + tri[1].Y + tri[2].Y) / 3)) continue;
                    area += Math.Abs(a2) / 2;
                    Integrate(ClipByHeight(tri, true), 1, totals, 0);
                    Integrate(ClipByHeight(tri, false), 1, totals, 1);
                    if (map != null)
                    {
                        int n = map.Vertices.Count;
                        map.Vertices.AddRange(tri);
                        map.Triangles.Add(new[] { n, n + 1, n + 2 });
                    }
                }
            }
            results.volumesFill = new[] { totals[0] };
            results.volumesCut = new[] { totals[1] };
            results.areaFill = totals[2];
            results.areaCut = totals[3];
            results.areaZero = Math.Max(0.0, area - totals[2] - totals[3]);
        }

        /// <summary>The triangle's corners counter-clockwise in plan; null when it has no plan area.</summary>
        private static List<Point3D> Ccw(Point3D a, Point3D b, Point3D c)
        {
            double a2 = (b.X - a.X) * (c.Y - a.Y) - (c.X - a.X) * (b.Y - a.Y);
            if (a2 == 0) return null;
            return a2 > 0 ? new List<Point3D> { a, b, c } : new List<Point3D> { a, c, b };
        }

        private static bool BoxesMeet(List<Point3D> a, List<Point3D> b)
            => a.Max(p => p.X) >= b.Min(p => p.X) && b.Max(p => p.X) >= a.Min(p => p.X)
            && a.Max(p => p.Y) >= b.Min(p => p.Y) && b.Max(p => p.Y) >= a.Min(p => p.Y);

        /// <summary>Whether the plan point lies inside the polygon (crossing count).</summary>
        private static bool Inside(Point3D[] polygon, double x, double y)
        {
            bool inside = false;
            for (int i = 0, j = polygon.Length - 1; i < polygon.Length; j = i++)
                if ((polygon[i].Y > y) != (polygon[j].Y > y)
                    && x < (polygon[j].X - polygon[i].X) * (y - polygon[i].Y) / (polygon[j].Y - polygon[i].Y) + polygon[i].X)
                    inside = !inside;
            return inside;
        }
    }
}
