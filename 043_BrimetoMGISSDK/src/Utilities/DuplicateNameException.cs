using System;
using System.Xml.Serialization;

namespace Brimeto.MGISSDK.Utilities
{
	/// <summary>
	/// An exception for when creating datasets with an exsiting name.
	/// </summary>
	public sealed class DuplicateNameException : System.Exception
	{
		/// <summary>
		/// Constructor for the exception.
		/// </summary>
		/// <param name="msg">The exception message.</param>
		public DuplicateNameException(
			String msg
			)
			: base(msg)
		{
		}
	}
}
