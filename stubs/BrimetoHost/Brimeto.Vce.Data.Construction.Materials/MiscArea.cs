// Stand-in for Brimeto.Vce.Data.Construction.Materials.MiscArea of the host application's SDK: a plain in-memory version with only the members the parts call.
namespace Brimeto.Vce.Data.Construction.Materials
{
    /// <summary>A site improvement material measured by area.</summary>
    public class MiscArea : MiscBase, Brimeto.Vce.Interfaces.Construction.ISiteImprovementMaterial
    {
        public MiscArea(uint serialNumber) : base(serialNumber) { }

        public Brimeto.Vce.Interfaces.Units.AreaType AreaType { get; set; }
        public double Depth { get; set; }
        public bool OffsetIsVertical { get; set; }
        /// <summary>The layers the improvement is built of, top down.</summary>
        public MiscAreaMaterialLayer[] MaterialLayers { get; set; } = new MiscAreaMaterialLayer[0];
        /// <summary>The improvement's own thickness (above its material layers); NaN while none is set.</summary>
        public double Thickness { get; set; } = double.NaN;
        public bool IsThicknessValid => !double.IsNaN(Thickness);
    }
}
