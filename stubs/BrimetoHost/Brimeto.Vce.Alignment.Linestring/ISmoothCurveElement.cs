// Stand-in for Brimeto.Vce.Alignment.Linestring.ISmoothCurveElement of the host application's SDK: a linestring element drawn as a smooth curve through its points (the stand-in's linestrings hold none).
namespace Brimeto.Vce.Alignment.Linestring
{
    public interface ISmoothCurveElement : IElement
    {
    }
}
