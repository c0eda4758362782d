// Stand-in for Brimeto.Vce.ForeignCad.DimensionEntity of the host application's SDK: the lengths a dimension's lines are
// drawn with (which an importer scales with the drawing).
namespace Brimeto.Vce.ForeignCad
{
    public abstract class DimensionEntity : ViewableEntity
    {
        protected DimensionEntity(uint serialNumber) : base(serialNumber) { }

        public double DimensionLineLength { get; set; }
        public double DimensionLineStretch { get; set; }
        public double DimensionTextLength { get; set; }
        public double ExtensionLineOffset { get; set; }
        public double ExtensionLineStretch { get; set; }
    }
}
