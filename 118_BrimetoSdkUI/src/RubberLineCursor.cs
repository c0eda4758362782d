/*
 * Draws a rubber line cursor. When anchored, it draws a straight line from the anchor to the
 * mouse. When unanchored, it can draw a small zigzag tail left of the mouse. The base class picks
 * DrawAnchored or DrawUnanchored. Each builds a nested instruction, colors it with CursorColor and
 * pushes its Xor form.
 */
using io = System.IO;
using nt = System.Text;
using tcg = System.Collections.Generic;
using st = System.Threading;
using System;
using System.Drawing;

using Brimeto.Vce.Geometry;
using Brimeto.Vce.Compatibility;
using Brimeto.Sdk.Interfaces.UI;
using Brimeto.Sdk;
using Brimeto.Sdk.Interfaces;
using Point = System.Drawing.Point;

namespace Brimeto.Sdk.UI
{
	/// <summary>
	///	Implements a closed anchored line cursor that determines the screen line
	///	length size by the distance of the anchor cursor position to
	///	the unanchored cursor position.
	/// </summary>
	public class RubberLineCursor : AnchoredCursorBase
	{
		/// <summary>
		/// Scale of the zigzag tail in pixels, taken from the pick aperture in both constructors.
		/// </summary>
		private int _pickBoxPixelSize;
		/// <summary>
		/// When false, DrawUnanchored draws nothing.
		/// </summary>
		private bool _drawUnanchoredMouseCursor;

        public RubberLineCursor(MousePosition anchorPoint, IInputSettings inputSettings, IServiceProvider serviceProvider = null)
			: base(anchorPoint, inputSettings, serviceProvider)
		{
			_drawUnanchoredMouseCursor = true;
			_pickBoxPixelSize = m_InputSettings.PickAperture;
		}

        /// <summary>
        /// Unlike the other overload, this one passes no service provider to the base class.
        /// </summary>
        public RubberLineCursor(MousePosition anchorPoint, bool drawUnanchoredCursor, IInputSettings inputSettings)
			: base(anchorPoint, inputSettings)
		{
			_drawUnanchoredMouseCursor = true;
			// The pick aperture is used as given here, as in the other overload.
			_pickBoxPixelSize = m_InputSettings.PickAperture;
			// The caller's choice replaces the default of true set above.
			_drawUnanchoredMouseCursor = drawUnanchoredCursor;
		}

		protected override void DrawAnchored(IViewSupportsCursor view, Point anchor, Point end)
		{
			// The line is rebuilt from the latest end point on every call.
			RubberLineDrawingInstruction instruction = new RubberLineDrawingInstruction(view, anchor, end);
			instruction.SetComputedColor(CursorColor);
			PushInstruction(instruction.Xor());
		}

		protected override void DrawUnanchored(IViewSupportsCursor view, Point mousePosition)
		{
			// This returns before any instruction is pushed, so nothing is drawn for this state.
			if (_drawUnanchoredMouseCursor == false)
            {
				return;
            }

	        RubberLineCursorDrawingInstruction instruction =
	            new RubberLineCursorDrawingInstruction(
	                view,
	                mousePosition,
	                _pickBoxPixelSize);
			instruction.SetComputedColor(CursorColor);
			PushInstruction(instruction.Xor());
        }

        /// <summary>
        /// Line graphics for scene command prompt
        /// </summary>
        internal class RubberLineDrawingInstruction : DrawingInstruction
		{
			/// <summary>
			/// The default value is replaced in the constructor.
			/// </summary>
			private Point m_Anchor = default(Point);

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

        private class RubberLineCursorDrawingInstruction : DrawingInstruction
        {
            private Point m_MousePosition;
            private int m_PickAperture;

	        public RubberLineCursorDrawingInstruction(
                IViewSupportsCursor view, 
                Point mousePosition, 
                int pickBoxPixelSize)
				: base(view)
			{
				m_MousePosition = mousePosition;
				m_PickAperture = pickBoxPixelSize;
			}

			protected override void DoPenMovement(IViewNativeDrawingInstructions view)
			{
                // With aperture 5 and mouse (200,100), the points are
                // (200,100),(180,100),(175,95),(170,105),(165,100). That is a straight run of four
                // apertures, then a zigzag one aperture up and down.
                Point[] points = new[]
                {
                    new Point(m_MousePosition.X, m_MousePosition.Y),
                    new Point(m_MousePosition.X - (m_PickAperture*4), m_MousePosition.Y),
                    new Point(m_MousePosition.X - (m_PickAperture*5), m_MousePosition.Y-m_PickAperture),
                    new Point(m_MousePosition.X - (m_PickAperture*6), m_MousePosition.Y+m_PickAperture),
                    new Point(m_MousePosition.X - (m_PickAperture*7), m_MousePosition.Y)
                };
                view.DrawLine(points);
            }
        }
    }
}
