using System;
using System.Xml.Serialization;

namespace Brimeto.MGISSDK.Utilities
{
	/// <summary>
	/// An exception for when the engine cannot explitly lock during a transaction.
	/// </summary>
	public sealed class CannotLockInsideTransactionException : System.Exception
	{
		/// <summary>
		/// The message is fixed, so callers must catch on the type rather than the text.
		/// </summary>
		private const String excMsg = "Cannot lock inside transaction.";

		/// <summary>
		/// Constructor for the exception.
		/// </summary>
		public CannotLockInsideTransactionException()
			: base(excMsg)
		{
		}
	}
}
