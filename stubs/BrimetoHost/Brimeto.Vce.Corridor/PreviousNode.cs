// Stand-in for Brimeto.Vce.Corridor.PreviousNode of the host application's SDK: a plain in-memory version with only the members the parts call.
namespace Brimeto.Vce.Corridor
{
    /// <summary>The reference that stands for the node listed just before an instruction in its template.</summary>
    public sealed class PreviousNode : IVirtualTemplateNode
    {
        public static PreviousNode Instance { get; } = new PreviousNode();

        private PreviousNode() { }
    }
}
