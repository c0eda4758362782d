/*
 * Draws a straight line between two stored screen points, passing the fixed values 4 and true to
 * the device along with them.
 */
namespace Brimeto.Sdk.UI
{
    using System.Drawing;
    using Brimeto.Sdk.Interfaces.UI;

    public class DashedLineDrawingInstruction : DrawingInstruction
    {
        public DashedLineDrawingInstruction(IViewSupportsCursor renderSurface, Point from, Point to) : base(renderSurface)
        {
            this.m_From = from;
            this.m_To = to;
        }

        protected override void DoPenMovement(IViewNativeDrawingInstructions device)
        {
            // The device is not checked for null here; the base Xor only calls DoPenMovement with
            // a non-null device.
            device.DrawLine(this.m_From, this.m_To, 4, true);
        }

        private Point m_From;
        private Point m_To;
    }
}
