// Stand-in for Brimeto.Vce.ForeignCad.AngularDimensionType of the host application's SDK: the kind of an angular dimension.
namespace Brimeto.Vce.ForeignCad
{
    public enum AngularDimensionType
    {
        BentDimension,
    }
}
