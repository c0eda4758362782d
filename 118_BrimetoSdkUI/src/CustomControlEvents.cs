using System;

namespace Brimeto.Sdk.UI
{
	
	/// <summary>
	/// CustomControlEvents class is used to expose active control LostFocus
	/// and GotFocus event
	/// </summary>
	public class CustomControlEvents
	{
		/// <summary>
		/// Call ActiveControlChanged whenever "ActiveControl" changes
		/// </summary>
		public class ActiveControlInfo : EventArgs
		{
			string name;
			string toolTip;
			/// <summary>
			/// Name and tooltip are stored as given, with no null check, so either may come back
			/// null.
			/// </summary>
			public ActiveControlInfo(string name, string tooltip)
			{
				this.name = name;
				this.toolTip = tooltip;
			}
			public string Name
			{ get { return name; } }

			public string ToolTip
			{ get { return toolTip; } }
		}

		/// <summary>
		///  Notification SmartPart's ActiveControl has lost focus.
		/// </summary>
		public static event EventHandler LostFocus;

		/// <summary>
		/// Notification that an SmartPart's ActiveControl has got focus
		/// </summary>
		public static event EventHandler GotFocus;

		/// <summary>
		/// Used by external code change active control info
		/// and notify any interested party about the change
		/// </summary>
		public static void ActiveControlChanged(CustomControlEvents.ActiveControlInfo aci
			, bool focus)
		{
			// Focus false raises LostFocus and true raises GotFocus; exactly one of the two events
			// fires per call, never both.
			if (!focus)
			{
				// With no subscribers the event is null, so the check skips the call; the info
				// object is passed as both sender and args.
				if (LostFocus != null)
					LostFocus(aci, aci);

			}
			else
			{
				if (GotFocus != null)
					GotFocus(aci, aci);
			}
		}
	}
}
