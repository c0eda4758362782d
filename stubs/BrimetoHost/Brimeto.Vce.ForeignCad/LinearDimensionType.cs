// Stand-in for Brimeto.Vce.ForeignCad.LinearDimensionType of the host application's SDK: the kind of a linear dimension.
namespace Brimeto.Vce.ForeignCad
{
    public enum LinearDimensionType
    {
        Aligned,
        Horizontal,
        Vertical,
        BentRotateDimension,
    }
}
