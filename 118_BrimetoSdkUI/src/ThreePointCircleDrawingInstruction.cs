using System.Drawing;
using Brimeto.Sdk.Interfaces.UI;
using Brimeto.Vce.Geometry;

namespace Brimeto.Sdk.UI
{
    /// <summary>An instruction to draw a circle defined by three points.</summary>
    public class ThreePointCircleDrawingInstruction : DrawingInstruction
    {
        #region Storage

        private Point point1;
        private Point point2;
        private Point point3;

        #endregion

        #region ConstructorDefinition

        /// <summary>Constructs a three-point circle drawing instruction.</summary>
        /// <param name="renderSurface">an <see cref="T:Brimeto.Sdk.Interfaces.UI.IViewSupportsCursor">
        ///   <cref see="CR_76087" />
        /// </see> that this instruction is drawn on.</param>
        /// <param name="point1">the first <see cref="T:System.Drawing.Point">
        ///   <cref see="CR_71570" />
        /// </see> on which the circle is drawn.</param>
        /// <param name="point2">the second <see cref="T:System.Drawing.Point">
        ///   <cref see="CR_71570" />
        /// </see> on which the circle is drawn.</param>
        /// <param name="point3">the third <see cref="T:System.Drawing.Point">
        ///   <cref see="CR_71570" />
        /// </see> on which the circle is drawn.</param>
        public ThreePointCircleDrawingInstruction(IViewSupportsCursor renderSurface, Point point1, Point point2, Point point3) : base(renderSurface)
        {
            this.point1 = point1;
            this.point2 = point2;
            this.point3 = point3;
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
            double radius;
            Point3D center;
            Point3D firstPoint = new Point3D(point1.X, point1.Y);
            Point3D secondPoint = new Point3D(point2.X, point2.Y);
            Point3D thirdPoint = new Point3D(point3.X, point3.Y);
            Circle3D.CircumCenter(ref firstPoint, ref secondPoint, ref thirdPoint, out radius, out center);
            if (!center.Equals(Point3D.Undefined) && radius > 0.0)
                device.DrawArc(center.X - radius, center.Y - radius, center.X + radius, center.Y + radius, center.X + radius, center.Y, center.X + radius, center.Y);
        }
        #endregion
    }
}
