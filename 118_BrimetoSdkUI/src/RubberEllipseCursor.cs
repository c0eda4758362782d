using io = System.IO;
using nt = System.Text;
using tcg = System.Collections.Generic;
using st = System.Threading;
using System;
using System.Drawing;

using Brimeto.Vce.Geometry;
using Brimeto.Sdk.Interfaces.UI;
using Brimeto.Sdk;
using Point = System.Drawing.Point;

namespace Brimeto.Sdk.UI
{
	/// <summary>
	///	Implements a closed anchored ellipse cursor that determines the screen ellipse
	///	x-radius and y-radius sizes by the distance of the anchor cursor position to
	///	the unanchored cursor position.
	/// </summary>
	public class RubberEllipseCursor : AnchoredCursorBase
	{
		public RubberEllipseCursor(MousePosition anchorPoint, IInputSettings inputSettings, IServiceProvider serviceProvider = null)
			: base(anchorPoint, inputSettings, serviceProvider)
		{
		}

		protected override void DrawAnchored(IViewSupportsCursor view, Point anchor, Point end)
		{
            // The view may not be an IViewBase; in that case no vertical exaggeration
            // is applied.
            IViewBase baseView = view as IViewBase;
            int xdelts = Math.Abs(anchor.X - end.X);
		    int ydelts = Math.Abs(anchor.Y - end.Y);

            // if view is vertically exaggerated, compensate
            int vert = baseView != null ? (int)baseView.VerticalExaggeration : 1;
            // With an exaggeration of 3, a vertical drag of 90 pixels becomes a y-radius of 30.
            if (vert > 1)
            {
                ydelts /= vert;
            }
            // Compute rubber ellipse X and Y radii 
			// and then build the drawing object
			if (xdelts == 0 || ydelts == 0)
            {
				return;
            }
	        EllipseDrawingInstruction instruction = new EllipseDrawingInstruction(view, anchor, xdelts, ydelts);
			instruction.SetComputedColor(CursorColor);
			PushInstruction(instruction.Xor());
		}

		/// <summary>
		/// Before anchoring there is no ellipse to show, so nothing is drawn.
		/// </summary>
		protected override void DrawUnanchored(IViewSupportsCursor view, Point mousePosition)
		{
		}
	}
}
