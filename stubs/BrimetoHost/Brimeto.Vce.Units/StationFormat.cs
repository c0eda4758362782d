// Stand-in for Brimeto.Vce.Units.StationFormat of the host application's SDK: how a station is written (in full, without equations).
namespace Brimeto.Vce.Units
{
    public enum StationFormat
    {
        Full,
        Standard,
        Feet,
        USFeet,
    }
}
