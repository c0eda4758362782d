using System;
using System.Collections;

using Brimeto.Sdk.Interfaces.UI;

namespace Brimeto.Sdk.UI
{
	/// <summary>
	/// This is a basic cursor that is positioned in a fixed location and draws a circle of a fixed size
	/// </summary>

	public class FixedCircleCursor : GdiCursorBase
    {
        #region Fields

        private System.Drawing.Point m_FixedPosition;
		private int m_FixedRadius;

		#endregion Fields

		#region Constructors

		/// <summary>
		/// Constructs a new FixedCircleCursor
		/// </summary>
		/// <param name="center">In view pixels.</param>
		/// <param name="radius">In view pixels.</param>
		/// <param name="inputSettings">A collection of input settings.</param>
		/// <param name="serviceProvider">A provider of services used to retrieve missing inputSettings</param>		
		public FixedCircleCursor(System.Drawing.Point center, int radius, IInputSettings inputSettings, IServiceProvider serviceProvider = null)
			: base(inputSettings,serviceProvider)
		{
			// The center and radius are fixed view pixels, so the mouse position is ignored and
			// the circle is always drawn in the same place in whichever view sends the message.
			m_FixedPosition = center;
			m_FixedRadius = radius;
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
			// The instruction is rebuilt on every Show call, but from the same stored center and
			// radius.
			CircleDrawingInstruction cInst = new CircleDrawingInstruction(messagingView, m_FixedPosition, m_FixedRadius);

			// Draw in normal color.

			cInst.SetComputedColor(CursorColor);
			PushInstruction(cInst.Xor());
		}

        #endregion Methods
    }
}
