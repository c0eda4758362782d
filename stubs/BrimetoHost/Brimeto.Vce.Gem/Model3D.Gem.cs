// Stand-in for Brimeto.Vce.Gem.Model3D of the host application's SDK (continued): the surface's triangulation as a Gem, and its reset.
using Brimeto.Vce.Geometry;

namespace Brimeto.Vce.Gem
{
    public partial class Model3D
    {
        /// <summary>The surface's triangulation (a copy of its vertices and triangles).</summary>
        public Gem Gem
        {
            get
            {
                var gem = new Gem();
                gem.Vertices.AddRange(Vertices);
                foreach (var t in Triangles) gem.Triangles.Add((int[])t.Clone());
                return gem;
            }
        }

        /// <summary>Whether the surface's outer edge follows its breaklines: the stand-in's surfaces have none.</summary>
        public bool IsEdgeDefinedByBreaklines() => false;

        /// <summary>Drops the surface's triangulation, outside any transaction.</summary>
        public void ResetSurfaceNoTransact()
        {
            Vertices.Clear();
            Triangles.Clear();
        }
    }
}
