// Stand-in for Brimeto.Vce.Data.Construction.Materials.EarthenMaterial of the host application's SDK: a plain in-memory version with only the members the parts call.
namespace Brimeto.Vce.Data.Construction.Materials
{
    /// <summary>An earthen (soil) material.</summary>
    public class EarthenMaterial : MaterialBase
    {
    }
}
