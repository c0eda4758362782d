// Stand-in for Brimeto.Vce.Corridor.SlopeElevationInstruction of the host application's SDK: a template node placed by a slope and a rise from other nodes.
namespace Brimeto.Vce.Corridor
{
    public class SlopeElevationInstruction : IVirtualTemplateNode
    {
        public IVirtualTemplateNode SlopeFromNode { get; set; }
        public IVirtualTemplateNode ElevationFromNode { get; set; }
        public NumericSlope Slope { get; set; }
        public NumericDeltaElevation Elevation { get; set; }
        public uint[] Levels { get; set; }
        public uint Code { get; set; }
    }
}
