/*
 * Draws the selection cursor feedback for a left-mouse action. On a view that reports
 * RubberBandFrame as its left-mouse operation, it draws a line from the projected anchor to the
 * mouse. On other IViewBase views, if the anchor has at least two dimensions, it draws a box
 * instead. A diagonal cross is added at the mouse on every call. The anchor is kept in project
 * coordinates and converted to page coordinates on each call through the view, so it follows pans
 * and zooms. Each instruction is colored with CursorColor and pushed in its Xor form.
 */
using io = System.IO;
using nt = System.Text;
using tcg = System.Collections.Generic;
using st = System.Threading;
using System;
using System.Drawing;
using Brimeto.Base;
using Brimeto.Vce.Geometry;
using Brimeto.Sdk.Interfaces.UI;
using Brimeto.Sdk;
using Color = System.Drawing.Color;
using Point = System.Drawing.Point;

namespace Brimeto.Sdk.UI
{
    /// <summary>
    /// Displays a cross, line or box representing the status of the Left hand mouse action of the rubber selection cursor.
    /// </summary>
	public class RubberSelectionCursor : GdiCursorBase
	{
		/// <summary>
		/// Anchor in project coordinates. It is set only in the constructor.
		/// </summary>
		private Point3D m_AnchorLocation;

        public RubberSelectionCursor(Point3D anchorLocation, IInputSettings inputSettings, IServiceProvider serviceProvider = null)
			: base(inputSettings, serviceProvider)
		{
			m_AnchorLocation = anchorLocation;
		}

		protected override void GenerateDrawingInstructions(System.Collections.ICollection viewCollection, IViewSupportsCursor messagingView, Point mousePosition)
		{
		    RubberLineDrawingInstruction lineInstruction;
            RubberBoxDrawingInstruction boxInstruction;

            // A view that is not an IViewBase gets only the cross, because the conversion and mode
            // query need IViewBase.
            IViewBase view = messagingView as IViewBase;
			if (view != null)
			{
				// The line branch does not check the anchor's dimension count; only the box branch
				// does.
				if (view.LeftMouseOperation == Brimeto.Vce.Graphics.LeftMouseModeType.RubberBandFrame)
				{
					// The projected coordinates are truncated to int to form a page point.
					Point3D screen = view.ConvertProjectToPage(m_AnchorLocation);

					lineInstruction =
						new RubberLineDrawingInstruction(
                            messagingView, 
                            new Point((int)screen.X, (int)screen.Y), 
                            mousePosition);
					lineInstruction.SetComputedColor(CursorColor);
					PushInstruction(lineInstruction.Xor());
				}
				else if (m_AnchorLocation.Dimensions >= 2)
				{
					Point3D screen = view.ConvertProjectToPage(m_AnchorLocation);
					boxInstruction =
						new RubberBoxDrawingInstruction(
                            messagingView, 
                            new Point((int)screen.X, (int)screen.Y), 
                            mousePosition);
					boxInstruction.SetComputedColor(CursorColor);
					PushInstruction(boxInstruction.Xor());
				}
			}
			// The cross is pushed after any line or box, whatever the view type.
			RadarCursorDrawingInstruction cursorInstruction =
				new RadarCursorDrawingInstruction(
                    messagingView, 
                    mousePosition, 
                    m_InputSettings.PickAperture);
			cursorInstruction.SetComputedColor(CursorColor);
			PushInstruction(cursorInstruction.Xor());
        }

		private class RadarCursorDrawingInstruction : DrawingInstruction
		{
			private Point m_End1;

			private Point m_End2;

			private Point m_S1;

			private Point m_S2;

			public RadarCursorDrawingInstruction(IViewSupportsCursor view, Point mousePosition, int pickBoxPixelSize)
				: base(view)
			{
				// With aperture 5, integer division gives delta 3. For mouse (100,100), one stroke
				// runs from (97,97) to (104,104) and the other from (103,97) to (96,104), making
				// an X.
				int delta = (pickBoxPixelSize / 2) + 1;
				m_S1 = new Point(mousePosition.X - delta, mousePosition.Y - delta);
				m_End1 = new Point(mousePosition.X + delta + 1, mousePosition.Y + delta + 1);
				m_S2 = new Point(mousePosition.X - delta - 1, mousePosition.Y + delta + 1);
				m_End2 = new Point(mousePosition.X + delta, mousePosition.Y - delta);
			}

			protected override void DoPenMovement(IViewNativeDrawingInstructions view)
			{
				view.DrawLine(m_S1, m_End1);
				view.DrawLine(m_End2, m_S2);
			}
		}

        /// <summary>
        /// Displays an rubber band line for the selection cursor left mouse button function
        /// </summary>
        internal class RubberLineDrawingInstruction : DrawingInstruction
		{
			/// <summary>
			/// This class is nested here and is separate from the same-named class in
			/// RubberLineCursor; it draws only the anchor-to-end segment.
			/// </summary>
			private Point m_Anchor;

			private Point m_End;

			public RubberLineDrawingInstruction(IViewSupportsCursor view, Point anchor, Point end)
				: base(view)
			{
				m_Anchor = anchor;
				m_End = end;
			}

			protected override void DoPenMovement(IViewNativeDrawingInstructions view)
			{
				view.DrawLine(m_Anchor, m_End);
			}
		}

        /// <summary>
        /// Displays an rubber band rectangle for the selection cursor left mouse button function
        /// </summary>
        private class RubberBoxDrawingInstruction : DrawingInstruction
		{
			private Point m_Location1;

			private Point m_Location2;

			private bool m_DraggedLeft;

			public RubberBoxDrawingInstruction(IViewSupportsCursor view, Point anchor, Point end)
				: base(view)
			{
				m_Location1 = anchor;
				m_Location2 = end;
				// The flag is true only when the end lies strictly left of the anchor; a vertical
				// drag gives false.
				m_DraggedLeft = m_Location2.X - m_Location1.X < 0;
			}

			protected override void DoPenMovement(IViewNativeDrawingInstructions view)
			{
				Point[] points = new[]
				{
					new Point(m_Location1.X, m_Location1.Y),
					new Point(m_Location2.X, m_Location1.Y),
					new Point(m_Location2.X, m_Location2.Y),
					new Point(m_Location1.X, m_Location2.Y),
					new Point(m_Location1.X, m_Location1.Y)
				};
                // The closed five-point outline goes to a DrawLine overload with 2 and the drag
                // direction flag. How they change the stroke is left to the view.
                view.DrawLine(points, 2, m_DraggedLeft);
        }
        }
    }
}
