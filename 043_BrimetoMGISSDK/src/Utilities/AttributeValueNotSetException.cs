using System;

namespace Brimeto.MGISSDK.Utilities
{
	/// <summary>
	/// An exception for when an attribute value is not set.
	/// </summary>
	public sealed class AttributeValueNotSetException : System.Exception
	{
		/// <summary>
		/// Thrown when an attribute value is read before it has been assigned; the message is
		/// fixed.
		/// </summary>
		private const String excMsg = "Attribute value is not set.";

		/// <summary>
		/// Constructor for the exception.
		/// </summary>
		public AttributeValueNotSetException()
			: base(excMsg)
		{
		}
	}
}
