// Stand-in for Brimeto.Vce.Gem.Model3D of the host application's SDK (continued): a surface volumes are computed against, the
// marks a walk over its vertices leaves on them, and the long description of a surface classification; a named member.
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
    }
}
