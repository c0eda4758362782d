// Stand-in for Brimeto.Vce.Alignment.Linestring.IStationVerticalElement of the host application's SDK: an element of a line string's
// vertical (a vertical intersection point placed at a station).
namespace Brimeto.Vce.Alignment.Linestring
{
    public interface IStationVerticalElement
    {
    }
}
