using log4net;

namespace Mechcalc.Utility
{
    /// <summary>
    /// The log of the commands (log4net; configured by the host, silent otherwise).
    /// </summary>
    internal static class Logger
    {
        public static readonly ILog Log = LogManager.GetLogger(typeof(Logger));
    }
}
