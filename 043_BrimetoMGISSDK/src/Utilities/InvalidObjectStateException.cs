using System;
using System.Xml.Serialization;

namespace Brimeto.MGISSDK.Utilities
{
	/// <summary>
	/// An exception for when an object is in an invalid state.
	/// </summary>
	public sealed class InvalidObjectStateException : System.Exception
	{
		/// <summary>
		/// The parameterless constructor uses only the prefix; the other appends detail as "prefix:
		/// detail.".
		/// </summary>
		private const String excMsg = "Invalid object state";
		#region Constructors

		/// <summary>
		/// Constructor for the exception using the default invalid object state message.
		/// </summary>
		public InvalidObjectStateException()
			: base(excMsg)
		{
		}

		/// <summary>
		/// Full constructor for the exception.
		/// </summary>
		/// <param name="auxMessage">Additional description text.</param>
		public InvalidObjectStateException(String auxMessage) :
			base(String.Format("{0}: {1}.",excMsg,auxMessage))
		{
		}
		#endregion
	}
}
