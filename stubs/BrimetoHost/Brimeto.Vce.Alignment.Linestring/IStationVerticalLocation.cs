// Stand-in for Brimeto.Vce.Alignment.Linestring.IStationVerticalLocation of the host application's SDK: an element of a line string's
// vertical, placed at a station with its height.
namespace Brimeto.Vce.Alignment.Linestring
{
    public interface IStationVerticalLocation
    {
        double Station { get; set; }
        double Elevation { get; set; }
        /// <summary>The station (distance along the line) the element is placed at.</summary>
        double StationDistance { get; set; }
    }
}
