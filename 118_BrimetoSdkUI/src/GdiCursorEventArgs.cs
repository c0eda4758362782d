using System;
using System.Collections;
using System.Drawing;
using Brimeto.Sdk.Interfaces.UI;

namespace Brimeto.Sdk.UI
{
    /// <summary>
    /// GdiCursorEventArgs passes GDI Cursor info to UpdateGdiCursor event handler
    /// </summary>
    public partial class GdiCursorEventArgs : EventArgs
    {
        /// <summary>
        /// The views this cursor update applies to; the untyped collection leaves the element type
        /// to the handler.
        /// </summary>
        private ICollection viewCollection;
        private IViewSupportsCursor messagingView;
        private Point mousePosition;

        /// <summary>
        /// Constructor sets up the view collection,
        /// messaging view and mouse position
        /// </summary>
        public GdiCursorEventArgs(ICollection viewCollection,
            IViewSupportsCursor messagingView, Point mousePosition)
        {
            // Values are stored as given and none is checked for null.
            this.viewCollection = viewCollection;
            this.messagingView = messagingView;
            this.mousePosition = mousePosition;
        }

        /// <summary>
        /// The collection of views that this message applies to
        /// </summary>
        public ICollection ViewCollection
        {
            get { return viewCollection; }
        }
        
        /// <summary>
        /// The view that sent this message
        /// </summary>
        public IViewSupportsCursor MessagingView
        {
            get { return messagingView; }
        }
        
        /// <summary>
        /// Current mouse position
        /// </summary>
        public Point MousePosition
        {
            // Point is a value type, so the position is fixed when the args are created.
            get { return mousePosition; }
        }
    }
}
