// Stand-in for Brimeto.Vce.Data.Construction.Materials.MaterialCost of the host application's SDK: a plain in-memory version with only the members the parts call.
namespace Brimeto.Vce.Data.Construction.Materials
{
    /// <summary>The cost of a material and the unit it is priced in.</summary>
    public class MaterialCost
    {
    }
}
