// Stand-in for Brimeto.Vce.Data.Construction.DTMSharpness of the host application's SDK: how strongly a line breaks a surface built through it.
namespace Brimeto.Vce.Data.Construction
{
    public enum DTMSharpness
    {
        None = 0,
        MinimumValue = 1,
        MaximumValue = 100
        ,
        NORMAL = MinimumValue,
        HARD = MaximumValue,
        DISCONT = 101,
        Snap = 102
    }
}
