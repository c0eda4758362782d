/*
 * Draws a square pick-aperture cursor centred on the mouse. Its half-width lives in
 * ApertureEdgeDelta, which each constructor sets at once and which is then refreshed on every
 * PickApertureChanged event until Dispose detaches the handler. On each update
 * GenerateDrawingInstructions stores the mouse position in CurrentX and CurrentY. It then builds a
 * nested Instruction from two opposite corners, colours it with CursorColor and pushes it in its
 * Xor() form.
 */
using System;
using System.Collections;
using System.Drawing;

using Brimeto.Sdk.Interfaces.UI;

namespace Brimeto.Sdk.UI
{
    public class PickApertureCursor : GdiCursorBase
    {
        /// <summary>
        /// The aperture delta used to draw the shape
        /// </summary>
        protected int ApertureEdgeDelta { get; set; }
        public int CurrentX { get; set; }
        public int CurrentY { get; set; }

        public PickApertureCursor(IInputSettings inputSettings, IServiceProvider serviceProvider = null) :
            base(inputSettings, serviceProvider)
        {
            m_InputSettings.PickApertureChanged += this.HandlePickApertureChanged;
            // Called once directly so the delta is set before the first draw instead of only after
            // a settings change.
            HandlePickApertureChanged(this, EventArgs.Empty);
        }

        public PickApertureCursor(int x, int y, IInputSettings inputSettings = null, IServiceProvider serviceProvider = null) :
            base(inputSettings, serviceProvider)
        {
            CurrentX = x;
            this.m_InputSettings.PickApertureChanged += HandlePickApertureChanged;
            this.HandlePickApertureChanged(this, EventArgs.Empty);
            this.CurrentY = y;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // Removing the handler stops the settings object from calling back into a disposed
                // cursor.
                this.m_InputSettings.PickApertureChanged -= HandlePickApertureChanged;
            }
        }

        private void HandlePickApertureChanged(object sender, EventArgs e)
        {
            int aperture = this.m_InputSettings.PickAperture;

            // Values below 2 are raised to 2, so the delta is at least 1; an aperture of 5 gives
            // delta 4, an aperture of 0 gives delta 1.
            if (aperture < 2)
                aperture = 2;

            this.ApertureEdgeDelta = aperture - 1;
        }

        protected override void GenerateDrawingInstructions(ICollection viewCollection, IViewSupportsCursor messagingView, Point mousePosition)
        {
            this.CurrentX = mousePosition.X;

            // With the mouse at (100, 100) and delta 4 the corners are (96, 96) and (104, 104), a
            // square 9 pixels across.
            Point corner1 = new Point(mousePosition.X - ApertureEdgeDelta, mousePosition.Y - ApertureEdgeDelta);
            Point corner2 = new Point(mousePosition.X + ApertureEdgeDelta, mousePosition.Y + ApertureEdgeDelta);

            DrawingInstruction apertureDI = new Instruction(messagingView, corner1, corner2);
            apertureDI.SetComputedColor(this.CursorColor);
            PushInstruction(apertureDI.Xor());

            this.CurrentY = mousePosition.Y;
        }

        private class Instruction : DrawingInstruction
        {
            Point fp1;
            Point fp2;
            public Instruction(IViewSupportsCursor thisView, Point p1, Point p2) : base(thisView)
            {
                this.fp1 = p1;
                this.fp2 = p2;
            }

            protected override void DoPenMovement(IViewNativeDrawingInstructions thisView)
            {
                // The four corners are rebuilt from the two stored opposite points, mixing their X
                // and Y values.
                Point topLeft = new Point(fp1.X, fp1.Y);
                Point topRight = new Point(fp2.X, fp1.Y);
                Point bottomRight = new Point(fp2.X, fp2.Y);
                Point bottomLeft = new Point(fp1.X, fp2.Y);
                // The fifth point repeats topLeft so that the polyline closes the square.
                Point[] rectanglePoints = new Point[] { topLeft, topRight, bottomRight, bottomLeft, topLeft };

                thisView.DrawLine(rectanglePoints);
            }
        }
    }
}
