using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;

using Brimeto.Sdk.Interfaces.UI;

namespace Brimeto.Sdk.UI
{
	/// <summary>
	/// A simple cursor that is a fixed location and displays a polyline in the form of the points provided in the constructor.
	/// </summary>
    public class FixedPolylineCursor : GdiCursorBase
    {
        #region Fields

        private List<System.Drawing.Point> m_Polyline;
        private bool m_Closed;

        #endregion Fields

        #region Constructors

        /// <summary>
        /// Constructs a new FixedPolylineCursor
        /// </summary>
        /// <param name="points">In view pixels, a collection of the points which is the shape of the polyline.</param>
        /// <param name="closed">A value indicating whether or not to close the polyline.</param>
        /// <param name="inputSettings">A collection of input settings.</param>
        /// <param name="serviceProvider">A provider of services used to retrieve missing inputSettings</param>		
        public FixedPolylineCursor(List<System.Drawing.Point> points, bool closed, IInputSettings inputSettings, IServiceProvider serviceProvider = null)
            : base(inputSettings,serviceProvider)
        {
            // Don't ref because this is our shape.  Note that the input points are
            // also in screen space.

            m_Polyline = new List<System.Drawing.Point>(points);

            m_Closed = closed;
        }

        #endregion Constructors

        /// <summary>
        /// Performs the COM drawing instructions based upon the input of the underlying generic type.
        /// Consumes the many overloaded PushInstruction methods defined in the Drawing manager/base.
        /// </summary>
        /// <param name="viewCollection">A collection of all relevant views.</param>
        /// <param name="messagingView">The view sending the cursor and receiving the picks.</param>
        /// <param name="mousePosition">The position of the mouse, in the messagingView's pixels.</param>
        protected override void GenerateDrawingInstructions(ICollection viewCollection, IViewSupportsCursor messagingView, System.Drawing.Point mousePosition)
        {
            // The same stored pixel shape is drawn in any messaging view, whatever the mouse
            // position.
            PolylineDrawingInstruction pi = new PolylineDrawingInstruction(messagingView, m_Polyline, m_Closed);

            // Draw in normal color.
            pi.SetComputedColor(CursorColor);
            PushInstruction(pi.Xor());
        }
	}
}
