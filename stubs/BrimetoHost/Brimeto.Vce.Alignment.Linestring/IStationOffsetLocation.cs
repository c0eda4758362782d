// Stand-in for Brimeto.Vce.Alignment.Linestring.IStationOffsetLocation of the host application's SDK: an element placed at a station and offset from a base line.
namespace Brimeto.Vce.Alignment.Linestring
{
    public interface IStationOffsetLocation
    {
        double StationDistance { get; set; }
        double Offset { get; set; }
        double Elevation { get; set; }
        bool UseSlope { get; set; }
        double CrossSlope { get; set; }
    }
}
