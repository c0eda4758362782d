// Stand-in for Brimeto.Vce.ForeignCad.HatchObjectType of the host application's SDK: whether a hatch is a hatch or a gradient fill.
namespace Brimeto.Vce.ForeignCad
{
    public enum HatchObjectType
    {
        HatchObjectType_HatchObject = 0,
        HatchObjectType_GradientObject = 1
    }
}
