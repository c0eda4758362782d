// Stand-in for Brimeto.Vce.Alignment.Linestring.ISmoothCurveSegment of the host application's SDK: a smooth-curve element of a line string.
namespace Brimeto.Vce.Alignment.Linestring
{
    public interface ISmoothCurveSegment : IElement
    {
    }
}
