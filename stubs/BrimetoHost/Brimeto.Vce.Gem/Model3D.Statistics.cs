// Stand-in for Brimeto.Vce.Gem.Model3D of the host application's SDK (continued): how the surface is rebuilt from its members, and
// the statistics of its triangles (plan and sloped surface areas).
using System;
using Brimeto.Vce.Geometry;

namespace Brimeto.Vce.Gem
{
    public partial class Model3D
    {
        /// <summary>When the surface is rebuilt from the members that shape it.</summary>
        public SurfaceRebuildMethod RebuildMethod { get; set; }

        /// <summary>The plan and surface areas of the triangles, only those whose plan centroid lies inside a closed boundary when one
        /// is given. (The elevations the host also reports on are not read by the stand-in.)</summary>
        public SurfaceStats GetStatistics(Brimeto.Vce.Geometry.PolySeg.PolySeg boundary, double[] elevations)
        {
            var stats = new SurfaceStats();
            Point3D[] outline = boundary != null && boundary.IsClosed ? boundary.ToPoint3DArray() : null;
            foreach (var t in Triangles)
            {
                Point3D a = Vertices[t[0]], b = Vertices[t[1]], c = Vertices[t[2]];
                if (outline != null && !Inside(outline, (a.X + b.X + c.X) / 3, (a.Y + b.Y + c.Y) / 3)) continue;
                double ux = b.X - a.X, uy = b.Y - a.Y, uz = b.Z - a.Z, vx = c.X - a.X, vy = c.Y - a.Y, vz = c.Z - a.Z;
                double nx = uy * vz - uz * vy, ny = uz * vx - ux * vz, nz = ux * vy - uy * vx;
                stats.AreaPlan += Math.Abs(nz) / 2;
                stats.AreaSurface += Math.Sqrt(nx * nx + ny * ny + nz * nz) / 2;
            }
            return stats;
        }
    }
}
