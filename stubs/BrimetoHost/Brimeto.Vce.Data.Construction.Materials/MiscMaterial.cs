// Stand-in for Brimeto.Vce.Data.Construction.Materials.MiscMaterial of the host application's SDK: a plain in-memory version with only the members the parts call.
namespace Brimeto.Vce.Data.Construction.Materials
{
    /// <summary>A miscellaneous (site improvement) material.</summary>
    public class MiscMaterial : MaterialBase, Brimeto.Vce.Interfaces.Construction.ISupplementalUnits
    {
        public MiscMaterial(uint serialNumber) : base(serialNumber) { }

        /// <summary>The unit the material is priced in (packed: unit type, material unit, user unit type, user unit flag), and a user-named unit with its factor from the priced unit.</summary>
        public uint CostType { get; set; }
        public string UserUnitName { get; set; }
        public double UnitConversionFactor { get; set; } = 1.0;
    }
}
