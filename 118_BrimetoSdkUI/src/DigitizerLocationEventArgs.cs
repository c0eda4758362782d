using Brimeto.Vce.Geometry;
using Brimeto.Vce.Interfaces.SnapIn;

namespace Brimeto.Sdk.UI
{
	/// <summary>
	/// DigitizerLocationEventArgs passes cursor coordinate info
	/// to DigitizerLocationUpdated event handler
	/// </summary>
	/// 
	/// <remarks>
	///  Use this to capture transient cursor location pushed via pointers
	/// This would be cursor location for all views (stream view, map view, etc)
	/// </remarks>
	public class DigitizerLocationEventArgs : System.EventArgs
	{
		private IMemberManagement viewContainer;
		private Point3D locationInView;
		private DigitizerButtons buttons;

		/// <summary>
		/// Constructor sets up the location info and initializes the event args
		/// </summary>
		public DigitizerLocationEventArgs
			(IMemberManagement viewContainer, Point3D locationInView,
			DigitizerButtons buttons)
		{
			// The view container may be null, as in the explicit-snap example that passes null
			// with a default point.
			this.viewContainer = viewContainer;
			this.locationInView = locationInView;
			this.buttons = buttons;
		}

        /// <summary>
        /// Constructor creates a new event args using the given one
        /// </summary>
        /// <param name="e">The args to use</param>
        public DigitizerLocationEventArgs(IMemberManagement viewContainer, DigitizerLocationEventArgs e)
        {
            // Copies location and buttons from the given args but takes the container from the
            // first argument, so a view can re-send another view's cursor event as its own.
            this.viewContainer = viewContainer;
            this.locationInView = e.locationInView;
            this.buttons = e.buttons;
        }

		/// <summary>
		/// The view container that sent this message
		/// </summary>
		public IMemberManagement ViewContainer
		{
			get { return viewContainer; }
		}

		/// <summary>
		/// Cursor location with respect to current view
		/// </summary>
		public Point3D LocationInView
		{
			get { return locationInView; }
		}

		/// <summary>
		/// DigitizerButtons enumeration
		/// </summary>
		public DigitizerButtons Buttons
		{
			get { return buttons; }
		}
	}

}
