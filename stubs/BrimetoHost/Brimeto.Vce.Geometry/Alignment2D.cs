// Stand-in for Brimeto.Vce.Geometry.Alignment2D of the host application's SDK: a plain in-memory version with only the members the parts call.
namespace Brimeto.Vce.Geometry
{
    /// <summary>Plan-view alignment geometry helpers.</summary>
    public static class Alignment2D
    {
    }
}
