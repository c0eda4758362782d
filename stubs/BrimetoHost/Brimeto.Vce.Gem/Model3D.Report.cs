// Stand-in for Brimeto.Vce.Gem.Model3D of the host application's SDK (continued): a surface volumes are computed against, the
// marks a walk over its vertices leaves on them, the long description of a surface classification, the higher or lower of
// two surfaces; a named member.
using System.Collections.Generic;

namespace Brimeto.Vce.Gem
{
    public partial class Model3D : IComputeVolume, Brimeto.Vce.Interfaces.SnapIn.IName
    {
        private readonly HashSet<int> flaggedVertices = new HashSet<int>();

        /// <summary>Marks every vertex (true) or clears every mark (false).</summary>
        public void FlagVertices(bool flag)
        {
            flaggedVertices.Clear();
            if (flag)
                for (int i = 0; i < Vertices.Count; i++) flaggedVertices.Add(i);
        }

        public bool GetVertexFlag(int vertex) => flaggedVertices.Contains(vertex);

        public void FlagVertex(int vertex, bool flag)
        {
            if (flag) flaggedVertices.Add(vertex); else flaggedVertices.Remove(vertex);
        }

        /// <summary>The long description the host shows for a surface classification.</summary>
        public static string SurfaceClassificationLongDescription(SurfaceClassification classification) => SurfaceClassificationShortDescription(classification);

        /// <summary>
        /// Makes the result the higher (max) or lower of two surfaces where both are: over each piece of their overlaid triangles,
        /// split where they cross, the result takes the triangles of the one on top (or below). The boundary and the last flag
        /// are not used by the stand-in (the result covers the overlap).
        /// </summary>
        public static void MinMaxSurface(bool max, Model3D first, Model3D second, Model3D result, object boundary, bool flag)
        {
            result.ResetSurfaceNoTransact();
            foreach (var tb in second.Triangles)
            {
                var b = Ccw(second.Vertices[tb[0]], second.Vertices[tb[1]], second.Vertices[tb[2]]);
                if (b == null) continue;
                foreach (var ta in first.Triangles)
                {
                    var a = Ccw(first.Vertices[ta[0]], first.Vertices[ta[1]], first.Vertices[ta[2]]);
                    if (a == null || !BoxesMeet(a, b)) continue;
                    var piece = b;
                    for (int i = 0; i < 3 && piece.Count > 0; i++)
                        piece = ClipLeftOf(piece, a[i], a[(i + 1) % 3]);
                    if (piece.Count < 3) continue;
                    var depths = new List<Brimeto.Vce.Geometry.Point3D>();
                    foreach (var p in piece)
                        depths.Add(new Brimeto.Vce.Geometry.Point3D(p.X, p.Y, PlaneZ(b, p) - PlaneZ(a, p)));
                    for (int i = 1; i + 1 < depths.Count; i++)
                    {
                        var tri = new List<Brimeto.Vce.Geometry.Point3D> { depths[0], depths[i], depths[i + 1] };
                        foreach (bool secondOnTop in new[] { true, false })
                        {
                            var part = ClipByHeight(tri, secondOnTop);
                            if (part.Count < 3) continue;
                            var kept = secondOnTop == max ? b : a;
                            int n = result.Vertices.Count;
                            foreach (var p in part)
                                result.Vertices.Add(new Brimeto.Vce.Geometry.Point3D(p.X, p.Y, PlaneZ(kept, p)));
                            for (int k = 1; k + 1 < part.Count; k++)
                                result.Triangles.Add(new[] { n, n + k, n + k + 1 });
                        }
                    }
                }
            }
        }
}
}
