/*
 * Node holding flags, a coordinate and a pin coordinate; the extra, Pnr and resection indices and
 * VerRad all start at -1.
 */
namespace Brimeto.Solvarix.Storage.Core.Model.Node
{
    public class FreeNodeModel : BaseNodeModel
    {
        public uint Flags { get; set; }
        public CoordinateModel Coordinate { get; set; }
        public CoordinateModel PinCoordinate { get; set; }
        public int ExtraIndex { get; set; } = -1;
        public int PnrIndex { get; set; } = -1;
        public double VerRad { get; set; } = -1;
        public int ResectionIndex { get; set; } = -1;
    }
}
