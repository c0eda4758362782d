/*
 * Draws a circle on a cursor render surface by turning a stored center and radius into a single
 * arc call on the native drawing device that the base class supplies.
 */
namespace Brimeto.Sdk.UI
{
    using System.Drawing;
    using Brimeto.Sdk.Interfaces.UI;

    public class CircleDrawingInstruction : DrawingInstruction
    {
        public CircleDrawingInstruction(IViewSupportsCursor renderSurface, Point center, int radius) : base(renderSurface)
        {
            this.m_Center = center;
            this.m_Radius = radius;
        }

        protected override void DoPenMovement(IViewNativeDrawingInstructions device)
        {
            // The bounding square runs from (X-r, Y-r) to (X+r, Y+r), and the rightmost point
            // (X+r, Y) is given as both arc start and arc end; center (10,10) with radius 5 gives
            // box 5,5 to 15,15 and point (15,10).
            device.DrawArc(this.m_Center.X - this.m_Radius, this.m_Center.Y - this.m_Radius, this.m_Center.X + this.m_Radius, this.m_Center.Y + this.m_Radius, this.m_Center.X + this.m_Radius, this.m_Center.Y, this.m_Center.X + this.m_Radius, this.m_Center.Y);
        }

        private Point m_Center;
        private int m_Radius;
    }
}
