// Stand-in for Brimeto.Vce.Core.Components.LimitBox of the host application's SDK: a limit box of a view; one standing in for
// another view's box (a proxy) is only registered with the project.
using Brimeto.Vce.Core;

namespace Brimeto.Vce.Core.Components
{
    public class LimitBox : EntityBase
    {
        public LimitBox(uint serialNumber) : base(serialNumber) { }

        public bool UsingProxy { get; set; }

        /// <summary>The corner the box is placed from.</summary>
        public Brimeto.Vce.Geometry.Point3D Origin { get; set; }
        /// <summary>Whether the box is drawn with its frame.</summary>
        public bool DisplayFrame { get; set; } = true;

        /// <summary>The id the box is saved under (0: the box of a view that was never saved).</summary>
        public int Id { get; set; }

        /// <summary>Whether the box cuts the view it belongs to.</summary>
        public bool IsActive { get; set; }

        /// <summary>Makes the box stand in (or stop standing in) for the view's own box.</summary>
        public void UseProxy(bool use) => UsingProxy = use;

        /// <summary>Whether the box is to be drawn again.</summary>
        public bool GraphicsDirty { get; private set; }

        public void MarkGraphicsDirty() => GraphicsDirty = true;

        /// <summary>The colour of the frame.</summary>
        public System.Drawing.Color Color { get; set; } = System.Drawing.Color.Yellow;

        /// <summary>The box's size along its length and width.</summary>
        public double Length { get; set; }
        public double Width { get; set; }

        /// <summary>Its height, and its rotations about the X, Y and Z axes.</summary>
        public double Height { get; set; }
        public double RotateX { get; set; }
        public double RotateY { get; set; }
        public double RotateZ { get; set; }
    }
}
