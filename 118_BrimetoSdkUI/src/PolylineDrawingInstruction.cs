using System.Collections.Generic;
using System.Drawing;
using Brimeto.Sdk.Interfaces.UI;

namespace Brimeto.Sdk.UI
{
    /// <summary>An instruction to draw a polyline, or a series of line segments. Polylines can be open or closed.</summary>
    public class PolylineDrawingInstruction : DrawingInstruction
    {
        #region Storage

        private List<Point> points;

        #endregion

        #region ConstructorDefinition

        /// <summary>Constructs a PolylineDrawingInstruction.</summary>
        /// <param name="renderSurface">an <see cref="T:Brimeto.Sdk.Interfaces.UI.IViewSupportsCursor">
        ///   <cref see="CR_76087" />
        /// </see> that is used to draw on.</param>
        /// <param name="points">a <see cref="T:System.Collections.Generic.List`1">
        ///   <cref see="T:System.Collections.Generic.List`1" />
        /// </see> of <see cref="T:System.Drawing.Point">
        ///   <cref see="CR_71570" />
        /// </see> structures at which to draw line segments.</param>
        /// <param name="closed">a <see cref="T:System.Boolean">
        ///   <cref see="T:System.Boolean" />
        /// </see> indicating whether the polyline is open or closed. True for closed, false for open.</param>
        public PolylineDrawingInstruction(IViewSupportsCursor renderSurface, List<Point> points, bool closed) : base(renderSurface)
        {
            this.points = new List<Point>(points);
            if (closed && points.Count > 2)
                this.points.Add(this.points[0]);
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
            device.DrawLine(this.points.ToArray());
        }
        #endregion
    }
}
