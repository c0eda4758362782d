using System;
using System.Xml.Serialization;

namespace Brimeto.MGISSDK.Utilities
{
	/// <summary>
	/// An exception for when reading a blob that is of an outdated or invalid version.
	/// </summary>
	public sealed class InvalidBlobVersionException : System.Exception
	{
		/// <summary>
		/// The detail is appended after a colon, with a trailing period added by the format.
		/// </summary>
		private const String excMsg = "Invalid Blob Version";
		#region Constructors

		/// <summary>
		/// Full constructor for the exception.
		/// </summary>
		/// <param name="auxMessage">Additional description text.</param>
		public InvalidBlobVersionException(String auxMessage) :
			base(String.Format("{0}: {1}.", excMsg, auxMessage))
		{
		}
		#endregion
	}
}
