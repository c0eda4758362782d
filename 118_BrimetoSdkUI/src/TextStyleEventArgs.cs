using System;

namespace Brimeto.Sdk.UI
{
	/// <summary>
	/// TextStyleEventArgs is used to pass text style information
	/// during TextStyleUpdated events of the NamedSnapInBasic
	/// base class
	/// </summary>
	/// 
	/// <remarks>
	/// Text style input direct through mouse interface by picking graphic text
	/// data entity, or the UI interface that accepts string form of text style name
	/// </remarks>
	public class TextStyleEventArgs : EventArgs
	{
		/// <summary>
		/// Text style name
		/// </summary>
		public string TextStyleName
		{
			// Unlike the other args, the name can be changed, so a handler can rewrite the style
			// for the handlers that run after it.
			get { return this.name; }
			set { this.name = value; }
		}

		private string name;
		
		public TextStyleEventArgs(string name)
		{
			this.name = name;
		}
	}
}
