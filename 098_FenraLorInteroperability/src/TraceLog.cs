using System.Diagnostics;

namespace FenraLor.Interoperability
{
    /// <summary>
    /// Writes provider loading messages to the trace listeners.
    /// </summary>
    internal static class TraceLog
    {
        public static void Log(string format, params object[] args)
        {
            Trace.WriteLine(args.Length == 0 ? format : string.Format(format, args));
        }
    }
}
