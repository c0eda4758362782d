// Stand-in for Bentley.ECObjects.ECObjectsLogging.ECObjectsLogger of the EC object library (not available here): written from what the Bentley parts call.
using System.Diagnostics;
using System.Globalization;

namespace Bentley.ECObjects.ECObjectsLogging
{
    /// <summary>The library's log: messages go to the trace listeners.</summary>
    public class ECObjectsLogger
    {
        public void warning(string format, params object[] args)
        {
            Trace.WriteLine("WARNING: " + string.Format(CultureInfo.CurrentCulture, format, args));
        }
    }
}
