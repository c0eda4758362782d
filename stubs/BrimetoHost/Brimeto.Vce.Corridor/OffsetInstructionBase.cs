// Stand-in for Brimeto.Vce.Corridor.OffsetInstructionBase of the host application's SDK: a plain in-memory version with only the members the parts call.
namespace Brimeto.Vce.Corridor
{
    /// <summary>An instruction placed at an offset from its reference node (left negative, right positive).</summary>
    public abstract class OffsetInstructionBase : ConnectBase
    {
        /// <summary>The offset (a NumericOffset where given as a number).</summary>
        public object Offset { get; set; }

        /// <summary>The node the offset is measured from (PreviousNode.Instance: the node before it).</summary>
        public IVirtualTemplateNode ReferenceNode { get; set; }
    }
}
