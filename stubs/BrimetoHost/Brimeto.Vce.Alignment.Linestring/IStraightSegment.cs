// Stand-in for Brimeto.Vce.Alignment.Linestring.IStraightSegment of the host application's SDK: a straight element of a line string.
namespace Brimeto.Vce.Alignment.Linestring
{
    public interface IStraightSegment : IElement
    {
    }
}
