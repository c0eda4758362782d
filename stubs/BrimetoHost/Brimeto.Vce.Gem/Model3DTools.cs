// Stand-in for Brimeto.Vce.Gem.Model3DTools of the host application's SDK: a surface's outline as closed lines, ready to build regions of.
using System.Collections.Generic;
using Brimeto.Vce.Geometry.Region;

namespace Brimeto.Vce.Gem
{
    public static class Model3DTools
    {
        /// <summary>A region builder holding the surface's boundary loops: the triangle edges no other triangle shares, joined end to
        /// end into closed lines (the flag its callers pass changes nothing here).</summary>
        public static RegionBuilder ExtractMaterialBoundariesAsRegion(Model3D surface, bool flag)
        {
            var builder = new RegionBuilder();
            var count = new Dictionary<(int, int), int>();
            var edges = new List<(int, int)>();
            foreach (var t in surface.Triangles)
                for (int e = 0; e < 3; e++)
                {
                    int a = t[e], b = t[(e + 1) % 3];
                    var key = a < b ? (a, b) : (b, a);
                    count[key] = count.TryGetValue(key, out int n) ? n + 1 : 1;
                    edges.Add((a, b));
                }
            var next = new Dictionary<int, int>();
            foreach (var (a, b) in edges)
                if (count[a < b ? (a, b) : (b, a)] == 1) next[a] = b;
            while (next.Count > 0)
            {
                var e = next.GetEnumerator();
                e.MoveNext();
                int start = e.Current.Key, at = start;
                var line = new Brimeto.Vce.Geometry.PolySeg.PolySeg();
                while (next.TryGetValue(at, out int to))
                {
                    line.Add(surface.Vertices[at]);
                    next.Remove(at);
                    at = to;
                }
                line.Add(surface.Vertices[at]);
                if (at == start) builder.Add(line);
            }
            return builder;
        }
    }
}
