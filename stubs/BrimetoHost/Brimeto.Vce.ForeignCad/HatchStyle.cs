// Stand-in for Brimeto.Vce.ForeignCad.HatchStyle of the host application's SDK: which nested loops a hatch fills.
namespace Brimeto.Vce.ForeignCad
{
    public enum HatchStyle
    {
        HatchStyle_Normal = 0,
        HatchStyle_Outer = 1,
        HatchStyle_Ignore = 2
    }
}
