// Stand-in for the host application's vertical element with no curve, placed at a station with its height (what
// VerticalElementFactory makes).
namespace Brimeto.Vce.Alignment.Linestring
{
    public class VerticalNoCurveElement : StationVerticalElement, IVerticalNoCurve
    {
    }
}
