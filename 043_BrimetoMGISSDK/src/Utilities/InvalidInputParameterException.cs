using System;

namespace Brimeto.MGISSDK.Utilities
{
	/// <summary>
	/// An exception for an input parameter that cannot be used.
	/// </summary>
	public sealed class InvalidInputParameterException : Exception
	{
		public InvalidInputParameterException(String auxMessage) :
			base(String.Format("Invalid Input Parameter: {0}", auxMessage))
		{
		}
	}
}
