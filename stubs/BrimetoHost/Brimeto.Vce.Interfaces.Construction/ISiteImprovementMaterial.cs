// Stand-in for Brimeto.Vce.Interfaces.Construction.ISiteImprovementMaterial of the host application's SDK: a plain in-memory version with only the members the parts call.
namespace Brimeto.Vce.Interfaces.Construction
{
    /// <summary>A site improvement material.</summary>
    public interface ISiteImprovementMaterial : IMaterial
    {
    }
}
