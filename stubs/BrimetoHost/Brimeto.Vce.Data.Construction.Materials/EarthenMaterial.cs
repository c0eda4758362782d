// Stand-in for Brimeto.Vce.Data.Construction.Materials.EarthenMaterial of the host application's SDK: a plain in-memory version with only the members the parts call.
namespace Brimeto.Vce.Data.Construction.Materials
{
    /// <summary>An earthen (soil) material.</summary>
    public class EarthenMaterial : MaterialBase
    {
        public EarthenMaterial(uint serialNumber) : base(serialNumber) { }

        /// <summary>Bulkage, shrinkage and hauling (compaction) factors; density per unit volume.</summary>
        public double Bulkage { get; set; }
        public double Shrinkage { get; set; }
        public double Hauling { get; set; }
        public double Density { get; set; }
        /// <summary>The volume unit the material is reported in (default: the project's).</summary>
        public Brimeto.Vce.Interfaces.Units.VolumeType VolType { get; set; }

        /// <summary>What the material is used as (Invalid: not set).</summary>
        public MaterialClassType ClassType { get; set; }

        /// <summary>The material's grade as topsoil (a TopsoilRichnessType value: 0 poor, 1 good).</summary>
        public int MaterialProperty { get; set; }
    }
}
