// Stand-in for Brimeto.Vce.Utilities.Logger.GlobalLogger of the host application's SDK: a plain in-memory version with only the members the parts call.
using System;
using System.Collections.Generic;

namespace Brimeto.Vce.Utilities.Logger
{
    /// <summary>The host's application log; this stand-in keeps the entries in memory and writes them to the trace.</summary>
    public class GlobalLogger
    {
        public static GlobalLogger Current { get; } = new GlobalLogger();

        /// <summary>The entries written in this session.</summary>
        public List<string> Entries { get; } = new List<string>();

        /// <summary>Logs an exception with an optional message before it.</summary>
        public void LogException(string message, System.Exception exception)
        {
            var entry = (string.IsNullOrEmpty(message) ? string.Empty : message + ": ") + exception;
            lock (Entries) Entries.Add(entry);
            System.Diagnostics.Trace.WriteLine(entry);
        }
    }
}
