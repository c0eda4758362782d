using System;

namespace Brimeto.Sdk.UI
{
	/// <summary>
	/// Utility class used for layer events.
	/// </summary>
	public class LayerEventArgs : System.EventArgs
	{
		/// <summary>
		/// Null is accepted here and by the setter.
		/// </summary>
		private string m_strLayerName;
    
		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="name">Name of the layer for this event.</param>
		public LayerEventArgs( string name )
		{
			m_strLayerName = name;
		}
    
		/// <summary>
		/// The layer name that generated the event.
		/// </summary>
		public string LayerName
		{
			get{ return m_strLayerName; }
			// Writable, so a handler can change the name other handlers and the raiser see.
			set{ m_strLayerName = value; }
		}
	}
}
