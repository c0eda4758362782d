// Stand-in for Brimeto.Vce.Units.StationFormatProperties of the host application's SDK: how a station is written out.
namespace Brimeto.Vce.Units
{
    public class StationFormatProperties : FormatProperties
    {
        public new StationFormatProperties Copy() => (StationFormatProperties)MemberwiseClone();
        public StationFormat StationFormat { get; set; } = StationFormat.Full;
    }
}
