// Stand-in for Brimeto.Vce.Gem.GemMaterialMap of the host application's SDK: a plain in-memory version with only the members the parts call.
using System.Collections.Generic;

namespace Brimeto.Vce.Gem
{
    /// <summary>Materials of a surface's triangles, by triangle.</summary>
    public class GemMaterialMap
    {
        public Dictionary<int, uint> TriangleMaterials { get; } = new Dictionary<int, uint>();
    }
}
