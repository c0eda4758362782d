// Stand-in for Brimeto.Vce.Data.Interfaces.ExporterWarningException of the host application's SDK: a plain in-memory version with only the members the parts call.
using System;

namespace Brimeto.Vce.Data.Interfaces
{
    /// <summary>An export the user must act on first (the host shows it as a warning).</summary>
    public class ExporterWarningException : Exception
    {
        public ExporterWarningException(string message) : base(message) { }
    }
}
