// Stand-in for Brimeto.Vce.Alignment.Linestring.ITangentArcElement of the host application's SDK: the element a tangent arc makes (segment and its location).
namespace Brimeto.Vce.Alignment.Linestring
{
    public interface ITangentArcElement : ITangentArcSegment
    {
    }
}
