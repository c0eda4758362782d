using io = System.IO;
using nt = System.Text;
using tcg = System.Collections.Generic;
using st = System.Threading;
using System;
using System.Drawing;
using Brimeto.Base;
using Brimeto.Vce.Geometry;

using Brimeto.Sdk;
using Brimeto.Sdk.Interfaces.UI;
using Point = System.Drawing.Point;

namespace Brimeto.Sdk.UI
{
    /// <summary>
    /// Implements a closed anchored circle cursor that determines the screen circle
    /// radius size by the distance of the anchor cursor position to the unanchored
    /// cursor position.
    /// </summary>
    public class RubberCircleCursor : AnchoredCursorBase
    {
        public RubberCircleCursor(MousePosition anchorPoint, IInputSettings inputSettings, IServiceProvider serviceProvider = null)
            : base(anchorPoint, inputSettings, serviceProvider)
        {
        }

        /// <summary>
        /// Only a view whose cache type is SelectionRedisplay gets a circle; any other view, or one
        /// that is not an IViewBase, draws nothing.
        /// </summary>
        protected override void DrawAnchored(IViewSupportsCursor view, Point anchor, Point end)
        {
            // Compute the circle radius using Pythagoras' theorem
            // and then build the drawing object
            CircleDrawingInstruction instruction = null;
            IViewBase baseView = view as IViewBase;
            if (baseView != null &&
                baseView.CacheType == Brimeto.Vce.Graphics.GraphicCacheType.SelectionRedisplay)
            {
                int x = anchor.X - end.X;
                int y = anchor.Y - end.Y;

                // The exaggeration is cut to an integer, so values at or below 1.0 and fractional
                // parts have no effect.
                int vert = (int)baseView.VerticalExaggeration;
                if (vert > 1)
                {
                    // Vertical screen distance is scaled back down: with an exaggeration of 2,
                    // offsets of 30 and 80 become 30 and 40, giving a radius of 50.
                    y /= vert;
                }

                double radius = Math.Sqrt(x * x + y * y);
                instruction = new CircleDrawingInstruction(view, anchor, (int)radius);
                instruction.SetComputedColor(CursorColor);
                PushInstruction(instruction.Xor());
            }
        }

        /// <summary>
        /// Before anchoring there is no circle to show, so nothing is drawn.
        /// </summary>
        protected override void DrawUnanchored(IViewSupportsCursor view, Point mousePosition)
        {
        }
    }
}
