// Stand-in for Brimeto.Vce.Alignment.Linestring.ITangentArcSegment of the host application's SDK: an arc element tangent to the element before it (or after it).
namespace Brimeto.Vce.Alignment.Linestring
{
    public interface ITangentArcSegment : IArcSegment
    {
        ArcTangentType TangentType { get; set; }
    }
}
