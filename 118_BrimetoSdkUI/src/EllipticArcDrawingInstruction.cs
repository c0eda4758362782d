using Brimeto.Sdk.Interfaces.UI;
using Brimeto.Vce.Geometry;

namespace Brimeto.Sdk.UI
{
    /// <summary>An instruction to draw an elliptic arc.</summary>
    public class EllipticArcDrawingInstruction : DrawingInstruction
    {
        #region Storage

        private Point3D center;
        private readonly Point3D majorAxis;
        private readonly Point3D minorAxis;
        private readonly double startAngle;
        private readonly double endAngle;

        #endregion

        #region ConstructorDefinition

        /// <summary>Constructs an EllipticArcDrawingInstruction.</summary>
        /// <param name="renderSurface">an <see cref="T:Brimeto.Sdk.Interfaces.UI.IViewSupportsCursor">
        ///   <cref see="CR_76087" />
        /// </see> that is used to draw on.</param>
        /// <param name="center">the <see cref="T:Brimeto.Vce.Geometry.Point3D">
        ///   <cref see="CR_77375" />
        /// </see> of the ellipse.</param>
        /// <param name="major">the <see cref="T:Brimeto.Vce.Geometry.Point3D">
        ///   <cref see="CR_77375" />
        /// </see> of the major axis.</param>
        /// <param name="minor">the <see cref="T:Brimeto.Vce.Geometry.Point3D">
        ///   <cref see="CR_77375" />
        /// </see> of the minor axis.</param>
        /// <param name="startAngle">the <see cref="T:System.Double">
        ///   <cref see="T:System.Double" />
        /// </see> angle from <paramref name="center" />, defined by <paramref name="major" />, at which the arc begins.</param>
        /// <param name="endAngle">the <see cref="T:System.Double">
        ///   <cref see="T:System.Double" />
        /// </see> angle from <paramref name="center" />, defined by <paramref name="major" />, at which the arc ends.</param>
        public EllipticArcDrawingInstruction(IViewSupportsCursor renderSurface, Point3D center, Point3D major, Point3D minor, double startAngle, double endAngle) : base(renderSurface)
        {
            this.center = center;
            this.majorAxis = major;
            this.minorAxis = minor;
            this.startAngle = startAngle;
            this.endAngle = endAngle;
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
            if (device != null)
                device.DrawEllipticArc(center, majorAxis, minorAxis, startAngle, endAngle);
        }
        #endregion
    }
}
