// Stand-in for the node of a corridor template that stands for an alignment (the host application's SDK hands it out through TemplateBase.GetNode).
namespace Brimeto.Vce.Corridor
{
    public class AlignmentTemplateNode : IVirtualTemplateNode
    {
        public AlignmentTemplateNode(uint alignmentSerialNumber) { AlignmentSerialNumber = alignmentSerialNumber; }

        public uint AlignmentSerialNumber { get; }
    }
}
