// Stand-in for Brimeto.Vce.Data.Construction.Materials.MiscMaterial of the host application's SDK: a plain in-memory version with only the members the parts call.
namespace Brimeto.Vce.Data.Construction.Materials
{
    /// <summary>A miscellaneous (site improvement) material.</summary>
    public class MiscMaterial : MaterialBase
    {
    }
}
