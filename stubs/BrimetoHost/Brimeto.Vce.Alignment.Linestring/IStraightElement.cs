// Stand-in for Brimeto.Vce.Alignment.Linestring.IStraightElement of the host application's SDK: a linestring element reached along a straight.
namespace Brimeto.Vce.Alignment.Linestring
{
    public interface IStraightElement : IElement
    {
    }
}
