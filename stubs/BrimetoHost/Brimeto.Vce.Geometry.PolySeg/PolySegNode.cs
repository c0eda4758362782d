// Stand-in for Brimeto.Vce.Geometry.PolySeg.PolySegNode of the host application's SDK: a plain in-memory version with only the members the parts call.
namespace Brimeto.Vce.Geometry.PolySeg
{
    /// <summary>A node of a poly-segment with the poly-segment it belongs to.</summary>
    public class PolySegNode
    {
    }
}
