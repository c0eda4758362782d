// Stand-in for Brimeto.Vce.Gem.ConstructionMaterialCollection of the host application's SDK: a plain in-memory version with only the members the parts call.
namespace Brimeto.Vce.Gem
{
    /// <summary>The project's construction materials.</summary>
    public class ConstructionMaterialCollection
    {
    }
}
