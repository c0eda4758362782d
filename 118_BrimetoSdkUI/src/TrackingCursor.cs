/*
 * Draws a tracking cursor shaped as an X centered on the mouse position. Each redraw sizes the X
 * from the current pick aperture, colors a new XDrawingInstruction with the cursor color, and
 * pushes it after drawing it.
 */
namespace Brimeto.Sdk.UI
{
    using System;
    using System.Collections;
    using System.Drawing;
    using Brimeto.Sdk.Interfaces.UI;

    public class TrackingCursor : GdiCursorBase
    {
        public TrackingCursor(IInputSettings inputSettings, IServiceProvider serviceProvider = null) : base(inputSettings, serviceProvider)
        {
        }

        protected override void GenerateDrawingInstructions(ICollection viewCollection, IViewSupportsCursor messagingView, Point mousePosition)
        {
            TrackingCursor.XDrawingInstruction item = null;
            // The half extent is twice the aperture, so an aperture of 3 puts the corners 6 pixels
            // from the center on each axis; no minimum is applied, so an aperture of 0 gives a
            // zero-size X.
            int size = m_InputSettings.PickAperture * 2;
            item = new TrackingCursor.XDrawingInstruction(messagingView, mousePosition, size);
            item.SetComputedColor(this.CursorColor);
            base.PushInstruction(item.Xor());
        }

        public class XDrawingInstruction : DrawingInstruction
        {
            public XDrawingInstruction(IViewSupportsCursor renderSurface, Point center, int size) : base(renderSurface)
            {
                this.m_Center = center;
                this.m_Size = size;
            }

            /// <summary>
            /// Joins opposite corners of the square of half extent m_Size, top left to bottom right
            /// and top right to bottom left; center (50,50) with size 6 gives lines (44,44)-(56,56)
            /// and (56,44)-(44,56).
            /// </summary>
            protected override void DoPenMovement(IViewNativeDrawingInstructions device)
            {
                Point p = new Point(this.m_Center.X - this.m_Size, this.m_Center.Y - this.m_Size);
                Point p2 = new Point(this.m_Center.X + this.m_Size, this.m_Center.Y - this.m_Size);
                Point p3 = new Point(this.m_Center.X - this.m_Size, this.m_Center.Y + this.m_Size);
                Point p4 = new Point(this.m_Center.X + this.m_Size, this.m_Center.Y + this.m_Size);
                device.DrawLine(p, p4);
                device.DrawLine(p2, p3);
            }

            private Point m_Center;
            private int m_Size;
        }
    }
}
