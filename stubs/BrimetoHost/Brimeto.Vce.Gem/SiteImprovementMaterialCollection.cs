// Stand-in for Brimeto.Vce.Gem.SiteImprovementMaterialCollection of the host application's SDK: a plain in-memory version with only the members the parts call.
namespace Brimeto.Vce.Gem
{
    /// <summary>The project's site improvement materials.</summary>
    public class SiteImprovementMaterialCollection : Brimeto.Vce.Core.Components.EntityContainerBase
    {
        public SiteImprovementMaterialCollection(uint serialNumber) : base(serialNumber) { }

        /// <summary>The site improvement material of the serial number.</summary>
        public new Brimeto.Vce.Interfaces.Construction.ISiteImprovementMaterial this[uint serialNumber] =>
            (Brimeto.Vce.Interfaces.Construction.ISiteImprovementMaterial)base[serialNumber];
    }
}
