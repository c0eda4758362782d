// Stand-in for Brimeto.Vce.Data.Construction.Takeoff.NodeX of the host application's SDK: a plain in-memory version with only the members the parts call.
namespace Brimeto.Vce.Data.Construction.Takeoff
{
    /// <summary>A node of the material library's tree (a layer or material).</summary>
    public class NodeX
    {
    }
}
