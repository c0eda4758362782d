using System;
using Brimeto.Vce.Geometry;
using Brimeto.Vce.Interfaces.SnapIn;

namespace Brimeto.Sdk.UI
{
    /// <summary>
    /// DigitizerCursorUpdateEventArgs passes cursor coordinate info
    /// to DigitizerCursorUpdated event handler
    /// </summary>
    public class DigitizerCursorUpdateEventArgs : EventArgs
    {
        private IMemberManagement viewContainer;
        private Point3D locationInView;

        /// <summary>
        /// Constructor sets up the location info and initializes the event args
        /// </summary>
		public DigitizerCursorUpdateEventArgs
			(IMemberManagement viewContainer, Point3D locationInView)
        {
            // Both values are stored as given; the container is not checked for null.
            this.viewContainer = viewContainer;
            this.locationInView = locationInView;
        }

        /// <summary>
        /// The view container that sent this message
        /// </summary>
        public IMemberManagement ViewContainer
        {
            // The view container that raised the update; it may be null if the sender passed none.
            get { return viewContainer; }
        }

        /// <summary>
        /// Cursor location with respect to current view
        /// </summary>
        public Point3D LocationInView
        {
            get { return locationInView; }
        }
    }
}
