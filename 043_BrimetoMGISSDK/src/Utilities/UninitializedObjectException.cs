using System;

namespace Brimeto.MGISSDK.Utilities
{
	/// <summary>
	/// An exception for an object used before it was set up or after it was released.
	/// </summary>
	public sealed class UninitializedObjectException : Exception
	{
		public UninitializedObjectException(String objectName) :
			base(String.Format("Uninitialized Object: {0}", objectName))
		{
		}
	}
}
