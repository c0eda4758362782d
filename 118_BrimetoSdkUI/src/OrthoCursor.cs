using System;
using System.Collections;

using Brimeto.Sdk.Interfaces.UI;

namespace Brimeto.Sdk.UI
{
	/// <summary>
	/// This cursor draws an X and a screen-wide cross hair at the mouse location
	/// </summary>
    public class OrthoCursor : GdiCursorBase
    {
        #region Constructors

        /// <summary>
		/// Constructs a new OrthoCursor
		/// </summary>
		/// <param name="inputSettings">A collection of input settings.</param>
		/// <param name="serviceProvider">A provider of services used to retrieve missing inputSettings</param>		
		public OrthoCursor(IInputSettings inputSettings, IServiceProvider serviceProvider = null)
			: base(inputSettings,serviceProvider)
		{
		}

        #endregion Constructors

        #region Methods

        /// <summary>
		/// Performs the COM drawing instructions based upon the input of the underlying generic type.
		/// Consumes the many overloaded PushInstruction methods defined in the Drawing manager/base.
		/// </summary>
		/// <param name="viewCollection">A collection of all relevant views.</param>
		/// <param name="messagingView">The view sending the cursor and receiving the picks.</param>
		/// <param name="mousePosition">The position of the mouse, in the messagingView's pixels.</param>
		protected override void GenerateDrawingInstructions(ICollection viewCollection, IViewSupportsCursor messagingView, System.Drawing.Point mousePosition)
		{
			XDrawingInstruction xhair;

			// Doubling makes the X's half-size twice the pick aperture, so with an aperture of 3
			// each arm reaches 6 pixels from the center.
			int aperture = m_InputSettings.PickAperture * 2;

			// Draw in normal color.

			xhair = new XDrawingInstruction(messagingView, mousePosition, aperture);

			xhair.SetComputedColor(CursorColor);
			PushInstruction(xhair.Xor());

			CrossDrawingInstruction cross = new CrossDrawingInstruction(messagingView, mousePosition);

			cross.SetComputedColor(CursorColor);
			PushInstruction(cross.Xor());
		}

        #endregion Methods

		public class XDrawingInstruction : DrawingInstruction
		{
			private System.Drawing.Point m_Center;

			private int m_Size;

			public XDrawingInstruction(IViewSupportsCursor renderSurface, System.Drawing.Point center, int size)
			: base(renderSurface)
			{
				m_Center = center;
				m_Size = size;
			}


			protected override void DoPenMovement(IViewNativeDrawingInstructions device)
			{
				// The corner names assume Y grows upward; on pixel coordinates "top" is actually
				// below the center. Only the two diagonals matter, so this has no effect on the
				// drawing.
				System.Drawing.Point topLeft = new System.Drawing.Point(m_Center.X - m_Size, m_Center.Y + m_Size);
				System.Drawing.Point bottomLeft = new System.Drawing.Point(m_Center.X - m_Size, m_Center.Y - m_Size);
				System.Drawing.Point topRight = new System.Drawing.Point(m_Center.X + m_Size, m_Center.Y + m_Size);
				System.Drawing.Point bottomRight = new System.Drawing.Point(m_Center.X + m_Size, m_Center.Y - m_Size);

				device.DrawLine(bottomLeft, topRight);
				device.DrawLine(bottomRight, topLeft);
			}
		}

		/// <summary>
		/// Draws a vertical and a horizontal line through the mouse position across the whole view.
		/// </summary>
		private class CrossDrawingInstruction : DrawingInstruction
		{
			private System.Drawing.Point m_VerticalBottom;
			private System.Drawing.Point m_VerticalTop;
			private System.Drawing.Point m_HorizontalLeft;
			private System.Drawing.Point m_HorizontalRight;

			public CrossDrawingInstruction(IViewSupportsCursor renderSurface, System.Drawing.Point mousePosition)
			: base(renderSurface)
			{
				// The lines span the whole client rectangle, so the cross always reaches every
				// edge of the view.
				System.Drawing.Rectangle bounds = m_RenderSurface.CursorDisplayControl.ClientRectangle;

				m_VerticalTop = new System.Drawing.Point(mousePosition.X, bounds.Top);
				m_VerticalBottom = new System.Drawing.Point(mousePosition.X, bounds.Bottom);
				m_HorizontalLeft = new System.Drawing.Point(bounds.Left, mousePosition.Y);
				m_HorizontalRight = new System.Drawing.Point(bounds.Right, mousePosition.Y);
			}

			protected override void DoPenMovement(IViewNativeDrawingInstructions device)
			{
				// Unlike the plain DrawLine used for the X, these two lines pass explicit extra
				// arguments.
				device.DrawLine(m_VerticalTop, m_VerticalBottom, 1, true);
				device.DrawLine(m_HorizontalLeft, m_HorizontalRight, 1, true);
			}
		}
    }
}
