// Stand-in for Brimeto.Vce.Alignment.Linestring.IPIArcSegment of the host application's SDK: an element placed at a point of intersection, rounded by an arc of its radius.
namespace Brimeto.Vce.Alignment.Linestring
{
    public interface IPIArcSegment : IElement
    {
        double Radius { get; set; }
    }
}
