// Stand-in for the host application's vertical element of a line string (a height at a station), as Linestring.VerticalElementAt gives it.
namespace Brimeto.Vce.Alignment.Linestring
{
    public class StationVerticalElement : IStationVerticalLocation
    {
        public double Station { get; set; }
        public double Elevation { get; set; }
        public double StationDistance { get => Station; set => Station = value; }
    }
}
