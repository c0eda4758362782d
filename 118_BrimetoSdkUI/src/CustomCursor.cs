using System;
using System.Collections;

using Brimeto.Sdk.Interfaces.UI;

namespace Brimeto.Sdk.UI
{
    /// <summary>
    /// A user defined/derived cursor.
    /// </summary>
    public class CustomCursor : GdiCursorBase
    {
        #region Fields

        private DelegatePrepareDrawingInstruction m_PrepareInstruction;
        private DelegateDrawingInstruction m_DrawingInstruction;

        #endregion Fields

        #region Constructors

        /// <summary>
        /// Construct a new customizable cursor.  This cursor will be drawn by the delegateDrawingInstruction after calling delegatePrepareDrawingInstruction.
        /// Subclasses of DrawingInstruction should use properties of the CustomCursorDrawingInstruction object and geometry provided by the delegateDrawingInstruction
        /// to setup and define the cursor drawing.
        /// 
        /// The delegates will use the event/callback mechanism in order to have the drawing occur in the assigned view independent of the view the cursor is in.
        /// </summary>
        /// <param name="delegatePrepareDrawingInstruction">The delegate that is to execute the code in the PrepareDrawingInstruction method.</param>
        /// <param name="delegateDrawingInstruction">The delegate that is to execute the code in the DrawingInstruction method.</param>
        /// <param name="inputSettings">A collection of input settings.</param>
        /// <param name="serviceProvider">A provider of services used to retrieve missing inputSettings</param>		
        public CustomCursor(DelegatePrepareDrawingInstruction delegatePrepareDrawingInstruction, DelegateDrawingInstruction delegateDrawingInstruction, IInputSettings inputSettings, IServiceProvider serviceProvider = null)
            : base(inputSettings,serviceProvider)
        {
            // Either delegate may be null. A null prepare delegate is skipped, and a null drawing
            // delegate leaves the cursor drawing nothing.
            PrepareDrawingInstructionDelegate = delegatePrepareDrawingInstruction;
			DrawingInstructionDelegate = delegateDrawingInstruction;
        }

        #endregion Constructors

        #region Properties

        private DelegatePrepareDrawingInstruction PrepareDrawingInstructionDelegate
        {
            get { return m_PrepareInstruction; }
            set { m_PrepareInstruction = value; }
        }

        private DelegateDrawingInstruction DrawingInstructionDelegate
        {
            get { return m_DrawingInstruction; }
            set { m_DrawingInstruction = value; }
        }

        #endregion Properties

        #region Methods

        /// <summary>
        /// Dropping the delegates releases whatever objects the callers captured in them, so a
        /// disposed cursor draws nothing after that.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                PrepareDrawingInstructionDelegate = null;
                DrawingInstructionDelegate = null;
            }

            base.Dispose(disposing);
        }

		/// <summary>
		/// Performs the COM drawing instructions based upon the input of the underlying generic type.
		/// Consumes the many overloaded PushInstruction methods defined in the Drawing manager/base.
		/// </summary>
		/// <param name="viewCollection">A collection of all relevant views.</param>
		/// <param name="messagingView">The view sending the cursor and receiving the picks.</param>
		/// <param name="mousePosition">The position of the mouse, in the messagingView's pixels.</param>
		protected override void GenerateDrawingInstructions(ICollection viewCollection, IViewSupportsCursor messagingView, System.Drawing.Point mousePosition)
		{
			// The messaging view is passed both as the render surface and as the messaging view,
			// and the prepare delegate runs inside this constructor.
			DrawingInstruction dXOR = new CustomCursorDrawingInstruction(messagingView,
                                                                        viewCollection,
                                                                        messagingView,
                                                                        mousePosition,
                                                                        PrepareDrawingInstructionDelegate,
                                                                        DrawingInstructionDelegate).Xor();

			PushInstruction(dXOR);

		}

        #endregion Methods
	}
}
