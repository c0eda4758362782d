// Stand-in for Brimeto.Vce.Data.Construction.Materials.MaterialBase of the host application's SDK: a plain in-memory version with only the members the parts call.
namespace Brimeto.Vce.Data.Construction.Materials
{
    /// <summary>A construction material.</summary>
    public class MaterialBase : Brimeto.Vce.Core.EntityBase, Brimeto.Vce.Interfaces.Construction.IMaterial, Brimeto.Vce.Interfaces.Construction.IMaterialProperties
    {
        public MaterialBase(uint serialNumber) : base(serialNumber) { }

        public string Name { get; set; }
        public string UserCategory { get; set; }
        public double Cost { get; set; }
        public System.Drawing.Color Color { get; set; } = System.Drawing.Color.Empty;
        public string TextureFile { get; set; }
        public double HorizontalSize { get; set; }
        public double VerticalSize { get; set; }
    }
}
