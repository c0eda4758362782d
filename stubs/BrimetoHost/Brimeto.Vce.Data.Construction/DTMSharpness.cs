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
        Snap = 102,
        /// <summary>The line is a hard break of the surface; the softest keeps the surface smooth across it; normal is the default.</summary>
        DTM_SHARPNESS_SHARP = MaximumValue,
        Hard = MaximumValue,
        HardLines = MaximumValue,
        Normal = 50,
        Softest = MinimumValue,
        Included = Normal,
        /// <summary>A line the surface breaks along, on a level of its own.</summary>
        Sharpness_600 = 600,
        /// <summary>The sharpness a line gets where nothing sets one: the default.</summary>
        Rough = Normal
    }
}
