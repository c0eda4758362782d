// Stand-in for Brimeto.Vce.Alignment.Linestring.IVerticalNoCurve of the host application's SDK: a vertical element with no vertical curve.
namespace Brimeto.Vce.Alignment.Linestring
{
    public interface IVerticalNoCurve : IStationVerticalElement
    {
    }
}
