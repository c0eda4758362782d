// Stand-in for Brimeto.Vce.Alignment.Linestring.ArcTangentType of the host application's SDK: which end(s) of a tangent arc touch the neighbouring elements.
namespace Brimeto.Vce.Alignment.Linestring
{
    public enum ArcTangentType
    {
        AtBegin,
        AtEnd,
        AtBeginEnd
    }
}
