// Stand-in for Brimeto.Vce.Alignment.Linestring.IBestFitArcSegment of the host application's SDK: an arc element fitted through the points around it.
namespace Brimeto.Vce.Alignment.Linestring
{
    public interface IBestFitArcSegment : IElement
    {
    }
}
