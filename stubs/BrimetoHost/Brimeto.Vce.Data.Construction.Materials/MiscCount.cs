// Stand-in for Brimeto.Vce.Data.Construction.Materials.MiscCount of the host application's SDK: a plain in-memory version with only the members the parts call.
namespace Brimeto.Vce.Data.Construction.Materials
{
    /// <summary>A site improvement material measured by count.</summary>
    public class MiscCount : MiscBase, Brimeto.Vce.Interfaces.Construction.ISiteImprovementMaterial
    {
        public MiscCount(uint serialNumber) : base(serialNumber) { }
    }
}
