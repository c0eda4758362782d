using System;
using System.Xml.Serialization;

namespace Brimeto.MGISSDK.Utilities
{
	/// <summary>
	/// An exception for when reading an invalid blob.
	/// </summary>
	public sealed class InvalidBlobFormatException : System.Exception
	{
		/// <summary>
		/// The caller's detail follows the fixed prefix, forming "prefix: detail.".
		/// </summary>
		private const String excMsg = "Invalid Blob Format";
		#region Constructors

		/// <summary>
		/// Full constructor for the exception.
		/// </summary>
		/// <param name="auxMessage">Additional description text.</param>
		public InvalidBlobFormatException(String auxMessage) :
			base(String.Format("{0}: {1}.", excMsg, auxMessage))
		{
		}
		#endregion
	}
}
