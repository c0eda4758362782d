// Stand-in for Brimeto.Vce.Units.StationFormatProperties of the host application's SDK: how a station is written out.
namespace Brimeto.Vce.Units
{
    public class StationFormatProperties : FormatProperties
    {
        public new StationFormatProperties Copy() => (StationFormatProperties)MemberwiseClone();
        public StationFormat StationFormat { get; set; } = StationFormat.Full;

        /// <summary>The step between generated stations (standard format).</summary>
        public double StationInterval { get; set; } = 100.0;
    }
}
