using System;
using System.Diagnostics;

namespace Brimeto.MGISSDK.Utilities
{
	/// <summary>
	/// The SDK log; writes to the trace listeners.
	/// </summary>
	public sealed class Log
	{
		/// <summary>
		/// The private constructor makes this the only instance.
		/// </summary>
		public static Log Instance { get; } = new Log();

		private Log()
		{
		}

		public void Debug(string message)
		{
			Trace.WriteLine(message, "Debug");
		}

		/// <summary>
		/// string.Format throws FormatException when a placeholder has no matching argument.
		/// ErrorFormat never attaches an exception.
		/// </summary>
		public void DebugFormat(string format, params object[] args)
		{
			Debug(string.Format(format, args));
		}

		public void Error(string message, Exception exception = null)
		{
			Trace.WriteLine(exception == null ? message : message + ": " + exception, "Error");
		}

		public void ErrorFormat(string format, params object[] args)
		{
			Error(string.Format(format, args));
		}
	}
}
