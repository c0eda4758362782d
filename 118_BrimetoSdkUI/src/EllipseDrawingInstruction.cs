using System.Drawing;
using Brimeto.Sdk.Interfaces.UI;
using Brimeto.Vce.Geometry;

namespace Brimeto.Sdk.UI
{
    /// <summary>An instruction to draw an ellipse.</summary>
    public class EllipseDrawingInstruction : DrawingInstruction
    {
        #region Storage

        private Point center;

        private int radiusX;
        private int radiusY;

        #endregion

        #region ConstructorDefinition

        /// <summary>Constructs an EllipseDrawingInstruction.</summary>
        /// <param name="renderSurface">an <see cref="T:Brimeto.Sdk.Interfaces.UI.IViewSupportsCursor">
        ///   <cref see="CR_76087" />
        /// </see> that is used to draw on.</param>
        /// <param name="center">the <see cref="T:System.Drawing.Point">
        ///   <cref see="CR_71570" />
        /// </see> of the ellipse.</param>
        /// <param name="radiusX">the radius of the ellipse in the X-axis.</param>
        /// <param name="radiusY">the radius of the ellipse in the Y-axis.</param>
        public EllipseDrawingInstruction(IViewSupportsCursor renderSurface, Point center, int radiusX, int radiusY) : base(renderSurface)
        {
            this.center = center;
            this.radiusY = radiusY;
            this.radiusX = radiusX;
        }
        #endregion

        #region DrawingInstruction Members

        /// <summary>
        ///   <newkeyword propName="NewKeyword">
        ///   This member overrides <see cref="M:Brimeto.Sdk.UI.DrawingInstruction.DoPenMovement(Brimeto.Sdk.Interfaces.UI.IViewNativeDrawingInstructions)" />.</newkeyword>
        ///</summary>
        /// <param name="device">see <see cref="DrawingInstruction" /></param>
        /// <remarks>
        ///   <para>see <see cref="DrawingInstruction" />
        ///   </para>
        ///   <para>This member overrides <see cref="DrawingInstruction.DoPenMovement(Brimeto.Sdk.Interfaces.UI.IViewNativeDrawingInstructions)" />.</para>
        ///</remarks>
        protected override void DoPenMovement(Brimeto.Sdk.Interfaces.UI.IViewNativeDrawingInstructions device)
        {
            device.DrawArc(center.X - radiusX, center.Y - radiusY, center.X + radiusX, center.Y + radiusY, center.X + radiusX, center.Y, center.X + radiusX, center.Y);
        }
        #endregion
    }
}
