using System.Collections;
using System.Drawing;
using System.Windows.Forms;

using Brimeto.Sdk.Interfaces.UI;

namespace Brimeto.Sdk.UI
{
	/// <summary>
	/// The customizable implementation of DrawingInstruction.  Used by CustomCursor.
	/// </summary>
	public class CustomCursorDrawingInstruction : DrawingInstruction
    {
        #region Fields

        private readonly ICollection m_ViewCollection;
        private readonly IViewSupportsCursor m_MessagingView;
        private readonly System.Drawing.Point m_MousePosition;
        private readonly DelegateDrawingInstruction m_CursorDrawingInstruction;

        #endregion Fields

        #region Constructors

        /// <summary>
        /// Constructs a new drawing instruction from the underlying drawing delegate.
        /// </summary>
        /// <param name="renderSurface">The view or aggregate of views in which this cursor is to be drawn.</param>
        /// <param name="viewCollection">The collection of views known to the drawing manager at the time
        /// at which the drawing instruction was created.</param>
        /// <param name="messagingView">The view in which the cursor aggregate exists.</param>
        /// <param name="mousePosition">The position of the mouse.</param>
        /// <param name="delegatePrepareDrawingInstruction">The delegate to be used for calling back into the application's
        /// code via the PrepareDrawingInstruction method.</param>
        /// <param name="delegateDrawingInstruction">The delegate to be used for calling back into the application's
        /// code via the DrawingInstruction method.</param>
        public CustomCursorDrawingInstruction(IViewSupportsCursor renderSurface,
                                                ICollection viewCollection,
                                                IViewSupportsCursor messagingView,
                                                System.Drawing.Point mousePosition,
                                                DelegatePrepareDrawingInstruction delegatePrepareDrawingInstruction,
                                                DelegateDrawingInstruction delegateDrawingInstruction)
            : base(renderSurface)
        {
            m_ViewCollection = viewCollection;
            m_MousePosition = mousePosition;
            m_MessagingView = messagingView;
            m_CursorDrawingInstruction = delegateDrawingInstruction;

            // The prepare delegate runs during construction, before the base class can draw, so it
            // may set up things like color or style on this instance.
            if (delegatePrepareDrawingInstruction != null)
            {
                // Runs before the instruction is pushed, so settings made here apply to the Xor
                // drawing that follows.
                delegatePrepareDrawingInstruction.Invoke(this);
            }
        }

        private ICollection ViewCollection
        {
            get { return m_ViewCollection; }
        }

        private IViewSupportsCursor MessagingView
        {
            get { return m_MessagingView; }
        }

        private System.Drawing.Point MousePosition
        {
            get { return m_MousePosition; }
        }

        private DelegateDrawingInstruction DrawingInstruction
        {
            get { return m_CursorDrawingInstruction; }
        }

        #endregion Constructors

        #region Methods

        /// <summary>
        /// Executes the drawing instruction on the owned device.
        /// </summary>
        /// <param name="device">The target device on which to perform drawing.</param>
        protected override void DoPenMovement(IViewNativeDrawingInstructions device)
        {
            // A null drawing delegate draws nothing, while the instruction itself is still pushed.
            if (DrawingInstruction == null)
                return;

            // The view collection and mouse position are the values captured at construction, not
            // the values when the drawing happens.
            DrawingInstruction.Invoke(ViewCollection, MessagingView, MousePosition, device);
        }

        #endregion Methods
    }
}
