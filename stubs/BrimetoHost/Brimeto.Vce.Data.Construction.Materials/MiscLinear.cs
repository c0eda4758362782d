// Stand-in for Brimeto.Vce.Data.Construction.Materials.MiscLinear of the host application's SDK: a plain in-memory version with only the members the parts call.
namespace Brimeto.Vce.Data.Construction.Materials
{
    /// <summary>A site improvement material measured by length.</summary>
    public class MiscLinear : MiscBase, Brimeto.Vce.Interfaces.Construction.ISiteImprovementMaterial
    {
        public MiscLinear(uint serialNumber) : base(serialNumber) { }

        public Brimeto.Vce.Interfaces.Units.LinearType LinearType { get; set; }
        /// <summary>The serial number of the earthen material the improvement is made of (0: none).</summary>
        public uint Material { get; set; }
    }
}
