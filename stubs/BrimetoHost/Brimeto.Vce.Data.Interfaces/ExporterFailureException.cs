// Stand-in for Brimeto.Vce.Data.Interfaces.ExporterFailureException of the host application's SDK: a plain in-memory version with only the members the parts call.
using System;

namespace Brimeto.Vce.Data.Interfaces
{
    /// <summary>An export that could not be written.</summary>
    public class ExporterFailureException : Exception
    {
        public ExporterFailureException(string message) : base(message) { }
        public ExporterFailureException(string message, Exception innerException) : base(message, innerException) { }
    }
}
