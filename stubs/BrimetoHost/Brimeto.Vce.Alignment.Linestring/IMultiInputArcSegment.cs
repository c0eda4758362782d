// Stand-in for Brimeto.Vce.Alignment.Linestring.IMultiInputArcSegment of the host application's SDK: an arc element that keeps which values it was given.
namespace Brimeto.Vce.Alignment.Linestring
{
    public interface IMultiInputArcSegment : IElement
    {
        ArcInputMethod InputMethod { get; set; }
    }
}
