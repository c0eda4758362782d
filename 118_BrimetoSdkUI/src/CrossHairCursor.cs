using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

using Brimeto.Vce.Geometry;
using Brimeto.Vce.Interfaces.SnapIn;
using Brimeto.Sdk.Interfaces.UI;

namespace Brimeto.Sdk.UI
{
	/// <summary>
	/// A cursor that displays a cross hair which is aligned with 2D axes by default, or the depth plane if present.
	/// </summary>
    public class CrossHairCursor : GdiCursorBase
    {
        #region Fields

        /// <summary>
        /// Stays null when the first constructor is used, and the drawing instruction treats null
        /// as a plain screen-aligned cross hair.
        /// </summary>
        private readonly ICollection<SnapMode> m_SnapModes;

        #endregion Fields

        #region Constructors

        /// <summary>
		/// Create a new CrossHairCursor
		/// </summary>
		/// <param name="inputSettings">A collection of input settings.</param>
		/// <param name="serviceProvider">A provider of services used to find CrossHair modes</param>		
		public CrossHairCursor(IInputSettings inputSettings, IServiceProvider serviceProvider = null)
            : base(inputSettings, serviceProvider)
        {
        }

        /// <summary>
        /// Create a new CrossHairCursor
        /// </summary>
        /// <param name="modes">A collection of SnapModes used to constrain behavior of the Cross hairs</param>
        /// <param name="inputSettings">A collection of input settings.</param>
        public CrossHairCursor(IEnumerable<SnapMode> modes, IInputSettings inputSettings) : base(inputSettings)
        {
            // The modes are copied, so later changes to the caller's sequence have no effect; a
            // null sequence throws here.
            m_SnapModes = new List<SnapMode>();
            foreach (SnapMode mode in modes)
            {
                m_SnapModes.Add(mode);
            }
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
			CrossCursorDrawingInstruction xhair = new CrossCursorDrawingInstruction(messagingView, mousePosition, m_SnapModes);

			// Draw in normal color.
			xhair.SetComputedColor(CursorColor);
			PushInstruction(xhair.Xor());
		}

        #endregion Methods

		/// <summary>
		/// Holds the four line ends, which are computed once when it is built, so the view bounds
		/// are read at construction time and not at draw time.
		/// </summary>
		private class CrossCursorDrawingInstruction : DrawingInstruction
		{
            /// <summary>
			/// End points of the vertical and horizontal lines of the cross hair.
			/// </summary>
			private System.Drawing.Point m_VerticalBottom, m_VerticalTop, m_HorizontalLeft, m_HorizontalRight;

			// Whether or not the cross hair is to be drawn.
			private bool m_ShowCrossHair;

			/// <summary>
        /// Draw a "cross hair" at a point or on a depth plane.
        /// </summary>
        /// <param name="renderSurface">Target view to draw cursor on.</param>
        /// <param name="mousePosition">Point in screen space.</param>
        /// <param name="modes">Active SnapModes</param>
		public CrossCursorDrawingInstruction(IViewSupportsCursor renderSurface, System.Drawing.Point mousePosition, ICollection<SnapMode> modes)
           : base(renderSurface)
        {
            System.Drawing.Rectangle bounds = m_RenderSurface.CursorDisplayControl.ClientRectangle;

			// DEPTH only has an effect when the view implements IGetImageAtPoint. Otherwise
			// m_ShowCrossHair stays false.
			if (modes != null && modes.Contains(SnapMode.DEPTH))
			{
				IGetImageAtPoint getImage = renderSurface as IGetImageAtPoint;

				if (getImage != null)
				{
					m_ShowCrossHair = getImage.GetCrossHairOnDepthPlan(mousePosition, out m_VerticalBottom, out m_VerticalTop, out m_HorizontalLeft, out m_HorizontalRight);
				}
			}

			// The screen-aligned cross is the fallback when there are no modes at all, or when
			// SCREEN is active and the depth plane gave no cross hair. Modes that contain neither
			// DEPTH nor SCREEN draw nothing.
			if (modes == null || (!m_ShowCrossHair && modes.Contains(SnapMode.SCREEN)))
			{
				m_ShowCrossHair = true;

				m_VerticalTop = new System.Drawing.Point(mousePosition.X, bounds.Top);
				m_VerticalBottom = new System.Drawing.Point(mousePosition.X, bounds.Bottom);
				m_HorizontalLeft = new System.Drawing.Point(bounds.Left, mousePosition.Y);
				m_HorizontalRight = new System.Drawing.Point(bounds.Right, mousePosition.Y);
			}
		}

		/// <summary>
		/// Executes the drawing instruction on the owned device.
		/// </summary>
		/// <param name="device">The target device on which to perform drawing.</param>
		protected override void DoPenMovement(IViewNativeDrawingInstructions device)
		{
			// A false result from the depth-plane query, with no fallback, means no lines are
			// drawn.
			if (m_ShowCrossHair)
			{
				device.DrawLine(m_VerticalTop, m_VerticalBottom);
				device.DrawLine(m_HorizontalLeft, m_HorizontalRight);
			}
		}
		}
	}
}
