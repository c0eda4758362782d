/*
 * Node holding a distance, base index, azimuth, Vang and instrument height; Base starts at -1 and
 * Azimuth at 90.0.
 */
namespace Brimeto.Solvarix.Storage.Core.Model.Node
{
    public class BearingNodeModel : BaseNodeModel
    {
        public double Distance { get; set; }
        public int Base { get; set; } = -1;
        public double Azimuth { get; set; } = 90.0;
        public double Vang { get; set; }
        public double InstrumentHeight { get; set; }
    }
}
