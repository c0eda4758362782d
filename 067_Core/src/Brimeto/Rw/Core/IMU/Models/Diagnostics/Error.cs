/*
 * Holds one timestamped diagnostic error, whose code decides whether it counts as fatal and how it
 * is printed.
 */
namespace Brimeto.Rw.Core.IMU.Models.Diagnostics
{
	using System;
	using System.Diagnostics.CodeAnalysis;
	using System.Globalization;

	public class Error
	{
		public Error(ErrorCode errorCode, string message)
		{
			this.Timestamp = DateTimeOffset.Now;
			this.ErrorCode = errorCode;
			this.Message = message;
			// Fatality depends only on the code's integer value: a code whose value is 12 is
			// fatal, and one whose value is 50 or higher is not.
			this.IsFatal = (int)errorCode < 50;
		}

		public DateTimeOffset Timestamp { get; set; }

		public ErrorCode ErrorCode { get; set; }

		public bool IsFatal { get; set; }

		public string Message { get; set; }

		[SuppressMessage("Microsoft.Globalization", "CA1303", Justification = "Code not used in UI.")]
		public override string ToString()
		{
			// Non-fatal errors print an empty "[]" where fatal ones print "[Error]".
			return string.Format(NumberFormatInfo.InvariantInfo, "[Timestamp: {0}][{1}][{2}]: {3}", this.Timestamp, this.IsFatal ? "Error" : string.Empty, this.ErrorCode, this.Message);
		}
	}
}
