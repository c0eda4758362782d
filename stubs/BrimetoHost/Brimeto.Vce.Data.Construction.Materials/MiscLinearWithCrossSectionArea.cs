// Stand-in for Brimeto.Vce.Data.Construction.Materials.MiscLinearWithCrossSectionArea of the host application's SDK: a plain in-memory version with only the members the parts call.
namespace Brimeto.Vce.Data.Construction.Materials
{
    /// <summary>A site improvement material measured by length with a cross-section area.</summary>
    public class MiscLinearWithCrossSectionArea : MiscBase, Brimeto.Vce.Interfaces.Construction.ISiteImprovementMaterial
    {
        public MiscLinearWithCrossSectionArea(uint serialNumber) : base(serialNumber) { }

        public Brimeto.Vce.Interfaces.Units.LinearType LinearType { get; set; }
        public Brimeto.Vce.Interfaces.Units.AreaType AreaType { get; set; }
        public double CrossSectionArea { get; set; }
        /// <summary>The serial number of the earthen material the improvement is made of (0: none).</summary>
        public uint Material { get; set; }
    }
}
