// Stand-in for Brimeto.Vce.Units.StationFormatType of the host application's SDK: the station formats by the names the panels compare with.
namespace Brimeto.Vce.Units
{
    public static class StationFormatType
    {
        public const StationFormat Standard = StationFormat.Standard;
        public const StationFormat Feet = StationFormat.Feet;
        public const StationFormat USFeet = StationFormat.USFeet;
    }
}
