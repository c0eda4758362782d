using Brimeto.Vce.Geometry;

namespace Brimeto.Sdk.UI
{
	/// <summary>
	///  DigitizerRawEventArgs passes cursor location info after raw conversion,
	/// pre-data extension to FeatureCode event handler
	/// </summary>
	/// 
	/// <remarks>
	/// This is used by code needing to know what elevation "truly" is before data extension.
	/// For example, after normal raw conversion, elevations are direct pass through.
	/// After data extension, they are no longer. This event is intended for proper
	/// handling.
	/// </remarks>
	public class DigitizerRawEventArgs : System.EventArgs
	{
		/// <summary>
		/// Holds raw button state and a location taken before data extension, so the elevation is
		/// still the one from raw conversion.
		/// </summary>
		private DigitizerRawButtons buttons;
		private Point3D location;

		/// <summary>
		/// Constructor sets up the location info and initializes the event args
		/// </summary>
		public DigitizerRawEventArgs(DigitizerRawButtons buttons, Point3D location)
		{
			this.buttons = buttons;
			this.location = location;
		}
	
		/// <summary>
		/// Raw buttons enumeration.
		/// </summary>
		public DigitizerRawButtons Buttons
		{
			get { return buttons; }
		}

		/// <summary>
		/// Cursor location
		/// </summary>
		public Point3D Location
		{
			get { return location; }
		}
	}


	/// <summary>
	///  DigitizerEventArgs passes data pushed to it via
	/// Pointer class.. it doesn't fabricate anything.. 
	/// notice that it doesn't know anything about Point3D location  
	/// </summary>
	public class DigitizerEventArgs : System.EventArgs
	{
		/// <summary>
		/// X and Y are integer device units exactly as the pointer pushed them; nothing here
		/// converts them to a Point3D.
		/// </summary>
		private int x;
		private int y;
		private int numButtons;
		private DigitizerRawButtons rawButtons;
		/// <summary>
		/// Moved and the down and up masks are stored as given, so a single event can report motion
		/// and button changes together.
		/// </summary>
		private bool moved;
		/// <summary>
		/// The down and up masks hold only the buttons that changed in this event, while RawButtons
		/// holds the full current state.
		/// </summary>
		private DigitizerRawButtons rawButtonsDown;
		private DigitizerRawButtons rawButtonsUp;

		/// <summary>
		/// Constructor sets up the location and button info and initializes the event args
		/// </summary>
		public DigitizerEventArgs(int numButtons, int x, int y,
			DigitizerRawButtons rawButtons,
			bool moved, 
			DigitizerRawButtons rawButtonsDown, 
			DigitizerRawButtons rawButtonsUp)
		{
			// Values are taken as given; the button count is not checked against the button masks.
			this.numButtons = numButtons;
			this.x = x;
			this.y = y;
			this.rawButtons = rawButtons;
			this.moved = moved;
			this.rawButtonsDown = rawButtonsDown;
			this.rawButtonsUp = rawButtonsUp;
		}

		public int NumButtons
		{
			get { return numButtons; }
		}

		public int X
		{
			get { return x; }
		}
		
		public int Y
		{
			get { return y; }
		}		
	
		public DigitizerRawButtons RawButtons
		{
			get { return rawButtons; }
		}

		public bool Moved
		{
			get { return moved; }
		}
	
		public DigitizerRawButtons RawButtonsDown
		{
			get { return rawButtonsDown; }
		}
		
		public DigitizerRawButtons RawButtonsUp
		{
			get { return rawButtonsUp; }
		}
	}
}
