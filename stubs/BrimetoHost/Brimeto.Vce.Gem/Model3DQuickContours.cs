// Stand-in for Brimeto.Vce.Gem.Model3DQuickContours of the host application's SDK: the contours drawn of a surface.
namespace Brimeto.Vce.Gem
{
    public class Model3DQuickContours : Brimeto.Vce.Core.EntityBase
    {
        public Model3DQuickContours(uint serialNumber) : base(serialNumber) { }

        /// <summary>The surface contoured.</summary>
        public IModel3D Surface { get; set; }

        public uint Layer { get; set; } = unchecked((uint)Brimeto.Vce.Core.Components.InvariantComponentIds.DefaultLayer);

        /// <summary>The contour interval.</summary>
        public double Interval { get; set; } = 1.0;
    }
}
