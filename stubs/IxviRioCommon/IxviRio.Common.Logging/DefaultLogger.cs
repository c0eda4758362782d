// Stands in for the IxviRio common library: the default logger, writing to the trace listeners.
using System.Diagnostics;

namespace IxviRio.Common.Logging
{
    public class DefaultLogger : ILogger
    {
        public void Log(string message)
        {
            Trace.WriteLine(message);
        }
    }
}
