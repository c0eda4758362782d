// Stand-in for Brimeto.Vce.Data.Construction.Materials.MaterialBase of the host application's SDK: a plain in-memory version with only the members the parts call.
namespace Brimeto.Vce.Data.Construction.Materials
{
    /// <summary>A construction material.</summary>
    public class MaterialBase
    {
        public string Name { get; set; }
    }
}
