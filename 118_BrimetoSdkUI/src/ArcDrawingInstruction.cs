using System.Drawing;
using Brimeto.Sdk.Interfaces.UI;
using Brimeto.Vce.Geometry;

namespace Brimeto.Sdk.UI
{
    /// <summary>An instruction to draw an arc.</summary>
    public class ArcDrawingInstruction : DrawingInstruction
    {
        #region Storage

        private Point topLeft;
        private Point bottomRight;
        private Point arcStart;
        private Point arcEnd;
        private Point3D topLeft3D;
        private Point3D bottomRight3D;
        private Point3D arcStart3D;
        private Point3D arcEnd3D;
        private bool uses3D;

        #endregion

        #region ConstructorDefinition

        /// <summary>Constructs a <see cref="T:System.Drawing.Point">
        ///   <cref see="CR_71570" />
        /// </see>-based instruction to draw an arc of the circle around some radius point, from some start point to some end point, using the default width.</summary>
        /// <param name="renderSurface">an <see cref="T:Brimeto.Sdk.Interfaces.UI.IViewSupportsCursor">
        ///   <cref see="CR_76087" />
        /// </see> that is used to draw on.</param>
        /// <param name="startPoint">some <see cref="T:System.Drawing.Point">
        ///   <cref see="CR_71570" />
        /// </see> that defines where the arc begins.</param>
        /// <param name="endPoint">some <see cref="T:System.Drawing.Point">
        ///   <cref see="CR_71570" />
        /// </see> that defines where the arc ends.</param>
        /// <param name="radiusPoint">some <see cref="T:System.Drawing.Point">
        ///   <cref see="CR_71570" />
        /// </see> that defines the center from which the radius extends.</param>
        /// <param name="radius">some <see cref="T:System.Int32">
        ///   <cref see="T:System.Int32" />
        /// </see> which defines the radius of the circle on which the arc lies.</param>
        /// <param name="side">some <see cref="T:Brimeto.Vce.Geometry.Side">
        ///   <cref see="CR_46777" />
        /// </see> that defines which side of the circle to draw (left or right).</param>
        /// <exception cref="T:System.ArgumentException">if the side parameter is neither Left nor Right</exception>
        public ArcDrawingInstruction(IViewSupportsCursor renderSurface, Point startPoint, Point endPoint, Point radiusPoint, int radius, Side side) : base(renderSurface)
        {
            this.uses3D = false;
            this.topLeft = new Point(radiusPoint.X - radius, radiusPoint.Y - radius);
            this.bottomRight = new Point(radiusPoint.X + radius, radiusPoint.Y + radius);
            if (side == Side.Right)
            {
                this.arcStart = endPoint;
                this.arcEnd = startPoint;
                return;
            }

            if (side == Side.Left)
            {
                this.arcStart = startPoint;
                this.arcEnd = endPoint;
                return;
            }

            throw new System.ArgumentException("The side must be Side.Left or Side.Right, not " + side.ToString() + ".", nameof(side));
        }

        /// <summary>Constructs a <see cref="T:Brimeto.Vce.Geometry.Point3D">
        ///   <cref see="CR_77375" />
        /// </see>-based instruction to draw an arc of the circle around some radius point, from some start point to some end point.</summary>
        /// <param name="renderSurface">an <see cref="T:Brimeto.Sdk.Interfaces.UI.IViewSupportsCursor">
        ///   <cref see="CR_76087" />
        /// </see> that is used to draw on.</param>
        /// <param name="startPoint">some <see cref="T:Brimeto.Vce.Geometry.Point3D">
        ///   <cref see="CR_77375" />
        /// </see> that defines where the arc begins.</param>
        /// <param name="endPoint">some <see cref="T:Brimeto.Vce.Geometry.Point3D">
        ///   <cref see="CR_77375" />
        /// </see> that defines where the arc ends.</param>
        /// <param name="radiusPoint">some <see cref="T:Brimeto.Vce.Geometry.Point3D">
        ///   <cref see="CR_77375" />
        /// </see> that defines the center from which the radius extends.</param>
        /// <param name="radius">some <see cref="T:System.Double">
        ///   <cref see="T:System.Double" />
        /// </see> which defines the radius of the circle on which the arc lies.</param>
        /// <param name="side">some <see cref="T:Brimeto.Vce.Geometry.Side">
        ///   <cref see="CR_46777" />
        /// </see> that defines which side of the circle to draw (left or right).</param>
        /// <exception cref="T:System.ArgumentException">if the side parameter is neither Left nor Right</exception>
        public ArcDrawingInstruction(IViewSupportsCursor renderSurface, Point3D startPoint, Point3D endPoint, Point3D radiusPoint, double radius, Side side) : base(renderSurface)
        {
            this.uses3D = true;
            this.topLeft3D = new Point3D(radiusPoint.X - radius, radiusPoint.Y - radius);
            this.bottomRight3D = new Point3D(radiusPoint.X + radius, radiusPoint.Y + radius);
            this.arcStart3D = startPoint;
            this.arcEnd3D = endPoint;
            if (side == Side.Left)
            {
                this.arcStart3D = endPoint;
                this.arcEnd3D = startPoint;
                return;
            }

            if (side != Side.Right)
                throw new System.ArgumentException("The side must be Side.Left or Side.Right, not " + side.ToString() + ".", nameof(side));
        }

        /// <summary>Constructs an arc instruction. the <paramref name="topLeft" />, <paramref name="bottomRight" />, start, and end parameters use the same notation as the device's arc drawing call.</summary>
        /// <param name="renderSurface">an <see cref="T:Brimeto.Sdk.Interfaces.UI.IViewSupportsCursor">
        ///   <cref see="CR_76087" />
        /// </see> that is used to draw.</param>
        /// <param name="topLeft">some <see cref="T:System.Drawing.Point">
        ///   <cref see="CR_71570" />
        /// </see> of the bounding box's upper-left corner. this is for the invisible bounding box of the ellipse that would provide this particular arc.</param>
        /// <param name="bottomRight">some <see cref="T:System.Drawing.Point">
        ///   <cref see="CR_71570" />
        /// </see> of the bounding box's bottom-right corner. used for the same purpose as the <paramref name="topLeft" />.</param>
        /// <param name="startPoint">arc <see cref="T:System.Drawing.Point">
        ///   <cref see="CR_71570" />
        /// </see>.</param>
        /// <param name="endPoint">arc ending <see cref="T:System.Drawing.Point">
        ///   <cref see="CR_71570" />
        /// </see>.</param>
        public ArcDrawingInstruction(IViewSupportsCursor renderSurface, Point topLeft, Point bottomRight, Point startPoint, Point endPoint) : base(renderSurface)
        {
            this.uses3D = false;
            this.topLeft = topLeft;
            this.bottomRight = bottomRight;
            this.arcStart = startPoint;
            this.arcEnd = endPoint;
        }

        /// <summary>Constructs an arc instruction. the <paramref name="topLeft" />, <paramref name="bottomRight" />, start, and end parameters use the same notation as the device's arc drawing call.</summary>
        /// <param name="renderSurface">an <see cref="T:Brimeto.Sdk.Interfaces.UI.IViewSupportsCursor">
        ///   <cref see="CR_76087" />
        /// </see> that is used to draw.</param>
        /// <param name="topLeft">some <see cref="T:Brimeto.Vce.Geometry.Point3D">
        ///   <cref see="CR_77375" />
        /// </see> of the bounding box's upper-left corner. this is for the invisible bounding box of the ellipse that would provide this particular arc.</param>
        /// <param name="bottomRight">some <see cref="T:Brimeto.Vce.Geometry.Point3D">
        ///   <cref see="CR_77375" />
        /// </see> of the bounding box's bottom-right corner. used for the same purpose as the <paramref name="topLeft" />.</param>
        /// <param name="startPoint">arc <see cref="T:Brimeto.Vce.Geometry.Point3D">
        ///   <cref see="CR_77375" />
        /// </see>.</param>
        /// <param name="endPoint">arc ending <see cref="T:Brimeto.Vce.Geometry.Point3D">
        ///   <cref see="CR_77375" />
        /// </see>.</param>
        public ArcDrawingInstruction(IViewSupportsCursor renderSurface, Point3D topLeft, Point3D bottomRight, Point3D startPoint, Point3D endPoint) : base(renderSurface)
        {
            this.uses3D = true;
            this.topLeft3D = topLeft;
            this.bottomRight3D = bottomRight;
            this.arcStart3D = startPoint;
            this.arcEnd3D = endPoint;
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
            if (device == null)
                return;

            if (!uses3D)
            {
                device.DrawArc(topLeft.X, topLeft.Y, bottomRight.X, bottomRight.Y, arcStart.X, arcStart.Y, arcEnd.X, arcEnd.Y, base.Width, false);
                return;
            }

            device.DrawArc(topLeft3D.X, topLeft3D.Y, bottomRight3D.X, bottomRight3D.Y, arcStart3D.X, arcStart3D.Y, arcEnd3D.X, arcEnd3D.Y);
        }
        #endregion
    }
}
