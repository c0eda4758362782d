using System;

namespace Brimeto.Sdk.UI
{
	/// <summary>
	/// ErrorMessageEventArgs is used to pass error messages
	/// to external users via the MessageUserError event
	/// of the NamedSnapInBasic base class
	/// </summary>
	public class ErrorMessageEventArgs : EventArgs
	{
		/// <summary>
		/// The message is stored as given and may be null or empty.
		/// </summary>
		private string text;
		
		public ErrorMessageEventArgs(string msg)
		{
			this.text = msg;
		}

		/// <summary>
		/// The error message, perhaps from ActiveException.Description.
		/// </summary>
		public string ErrorMessage
		{
			get { return text; }
		}
	}
}
