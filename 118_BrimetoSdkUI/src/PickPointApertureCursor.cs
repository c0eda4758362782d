/*
 * Draws a pick-point cursor: the same square as PickApertureCursor, sized by the inherited
 * ApertureEdgeDelta, surrounded by a second square three pixels further out on every side. The
 * override of GenerateDrawingInstructions replaces the base version, so it builds this file's own
 * Instruction, and it does not update CurrentX or CurrentY. The Instruction traces both outlines
 * as closed polylines, and it is pushed in its Xor() form with CursorColor.
 */
using System;
using System.Collections;
using System.Drawing;

using Brimeto.Sdk.Interfaces.UI;

namespace Brimeto.Sdk.UI
{
    public class PickPointApertureCursor : PickApertureCursor
    {

        /// <summary>
        /// The base constructor subscribes to aperture changes and sets the delta before any
        /// drawing.
        /// </summary>
        public PickPointApertureCursor(IInputSettings inputSettings, IServiceProvider serviceProvider = null) :
            base(inputSettings, serviceProvider)
        {
        }

        protected override void GenerateDrawingInstructions(ICollection viewCollection, IViewSupportsCursor messagingView, Point mousePosition)
        {
            Point point1 = new Point(mousePosition.X - ApertureEdgeDelta, mousePosition.Y - ApertureEdgeDelta);
            // With the mouse at (100, 100) and delta 4 the inner corners are (96, 96) and (104,
            // 104).
            Point point2 = new Point(mousePosition.X + ApertureEdgeDelta, mousePosition.Y + ApertureEdgeDelta);

            DrawingInstruction instruction = new Instruction(messagingView, point1, point2);
            instruction.SetComputedColor(this.CursorColor);
            PushInstruction(instruction.Xor());
        }

        private class Instruction : DrawingInstruction
        {
            /// <summary>
            /// Gap in pixels between the inner and outer squares on each side.
            /// </summary>
            private const int PointApertureDelta = 3;

            Point fp1;
            Point fp2;
            public Instruction(IViewSupportsCursor thisView, Point p1, Point p2) : base(thisView)
            {
                this.fp1 = p1;
                this.fp2 = p2;
            }

            protected override void DoPenMovement(IViewNativeDrawingInstructions thisView)
            {
                Point topLeft = new Point(fp1.X, fp1.Y);
                Point topRight = new Point(fp2.X, fp1.Y);
                Point bottomRight = new Point(fp2.X, fp2.Y);
                Point bottomLeft = new Point(fp1.X, fp2.Y);
                // The fifth point repeats topLeft so the inner outline closes.
                Point[] innerRectangle = new Point[] { topLeft, topRight, bottomRight, bottomLeft, topLeft };

                // Point is a struct, so these copies can be shifted without changing fp1 and fp2.
                Point outerCorner1 = fp1;
                Point outerCorner2 = fp2;

                // Continuing the example, the outer corners become (93, 93) and (107, 107).
                outerCorner1.X -= PointApertureDelta;
                outerCorner1.Y -= PointApertureDelta;
                outerCorner2.X += PointApertureDelta;
                outerCorner2.Y += PointApertureDelta;

                Point[] outerRectangle = new Point[] {new Point(outerCorner1.X, outerCorner1.Y),
                    new Point(outerCorner2.X, outerCorner1.Y),
                    new Point(outerCorner2.X, outerCorner2.Y),
                    new Point(outerCorner1.X, outerCorner2.Y),
                    new Point(outerCorner1.X, outerCorner1.Y)};

                // Both outlines go to the same view, the inner one first.
                thisView.DrawLine(innerRectangle);
                thisView.DrawLine(outerRectangle);
            }
        }
    }
}
