// Stand-in for Brimeto.Vce.Geometry.Primitive of the host application's SDK: a plain in-memory version with only the members the parts call.
namespace Brimeto.Vce.Geometry
{
    /// <summary>What a pick or a containment test found: nothing, a triangle of a surface, or the inside (face) of a closed line.</summary>
    public enum Primitive
    {
        None,
        Triangle,
        Face,
        // A position on the closed line itself.
        Edge
    }
}
