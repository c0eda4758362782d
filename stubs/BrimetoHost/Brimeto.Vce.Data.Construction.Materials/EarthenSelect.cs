// Stand-in for Brimeto.Vce.Data.Construction.Materials.EarthenSelect of the host application's SDK: a plain in-memory version with only the members the parts call.
namespace Brimeto.Vce.Data.Construction.Materials
{
    /// <summary>A select (bought-in) earthen material, priced like a site improvement material.</summary>
    public class EarthenSelect : MiscMaterial
    {
        public EarthenSelect(uint serialNumber) : base(serialNumber) { }

        /// <summary>The volume unit the material is reported in.</summary>
        public Brimeto.Vce.Interfaces.Units.VolumeType VolType { get; set; }
    }
}
