// Stand-in for Brimeto.Vce.Gem.Model3D of the host application's SDK (continued): the surface's profile under a plan line.
using System;
using System.Collections.Generic;
using System.Linq;
using Brimeto.Vce.Geometry;

namespace Brimeto.Vce.Gem
{
    public partial class Model3D
    {
        /// <summary>
        /// The surface under the line (in plan): the line's vertices and its crossings with the triangles' edges, each at the
        /// surface's elevation, in order along the line. Where the line leaves the surface the node before the gap is hidden;
        /// parts off the surface give no points. Null when no part of the line is on the surface. (The stand-in's surfaces
        /// have no break lines to follow; the flag is not used.)
        /// </summary>
        public Brimeto.Vce.Geometry.PolySeg.PolySeg Profile(Brimeto.Vce.Geometry.PolySeg.PolySeg line, bool flag)
        {
            if (line == null || line.Count < 2 || Triangles.Count == 0)
                return null;
            var result = new Brimeto.Vce.Geometry.PolySeg.PolySeg();
            var gaps = new List<int>();
            Point3D[] nodes = line.ToPoint3DArray();
            bool lastOn = false;
            for (int i = 0; i + 1 < nodes.Length; i++)
            {
                Point3D a = nodes[i], b = nodes[i + 1];
                var ts = new List<double> { 0.0, 1.0 };
                foreach (int[] tri in Triangles)
                    for (int e = 0; e < 3; e++)
                    {
                        Point3D p = Vertices[tri[e]], q = Vertices[tri[(e + 1) % 3]];
                        double dx = b.X - a.X, dy = b.Y - a.Y, ex = q.X - p.X, ey = q.Y - p.Y;
                        double den = dx * ey - dy * ex;
                        if (Math.Abs(den) < 1e-12) continue;
                        double t = ((p.X - a.X) * ey - (p.Y - a.Y) * ex) / den;
                        double u = ((p.X - a.X) * dy - (p.Y - a.Y) * dx) / den;
                        if (t > 0 && t < 1 && u >= -1e-12 && u <= 1 + 1e-12) ts.Add(t);
                    }
                ts = ts.OrderBy(t => t).ToList();
                double prevT = double.NaN;
                foreach (double t in ts)
                {
                    if (!double.IsNaN(prevT) && t - prevT < 1e-9) continue;
                    if (i > 0 && t == 0.0) { prevT = t; continue; }
                    var at = new Point3D(a.X + (b.X - a.X) * t, a.Y + (b.Y - a.Y) * t, 0);
                    bool on = PickSurface(at, out Point3D onSurface);
                    if (on)
                    {
                        if (lastOn && !double.IsNaN(prevT))
                        {
                            double mid = (prevT + t) / 2;
                            if (!PickSurface(new Point3D(a.X + (b.X - a.X) * mid, a.Y + (b.Y - a.Y) * mid, 0), out _))
                                gaps.Add(result.Count - 1);
                        }
                        else if (result.Count > 0)
                            gaps.Add(result.Count - 1);
                        result.Add(onSurface);
                    }
                    lastOn = on;
                    prevT = t;
                }
            }
            if (result.Count == 0)
                return null;
            foreach (int gap in gaps.Distinct())
                result.NodeAt(gap).Visible = false;
            return result;
        }
    }
}
