using System;
using log4net;
using log4net.Core;

namespace EVNETO.Common.EVNETOApp
{
    /// <summary>
    /// The logger used when logging could not be set up: it writes nothing.
    /// </summary>
    public class NullLogger : ILog
    {
        /// <summary>
        /// One shared instance. The private constructor leaves GetInstance as the only way to get
        /// it.
        /// </summary>
        private static readonly NullLogger Instance = new NullLogger();

        private NullLogger()
        {
        }

        public static ILog GetInstance()
        {
            return Instance;
        }

        /// <summary>
        /// Null rather than a logger, so code that reaches through Logger must check for null.
        /// </summary>
        public ILogger Logger => null;

        /// <summary>
        /// Every logging method returns without using its arguments. A message, exception or format
        /// string given here is never evaluated, so a bad format raises nothing.
        /// </summary>
        public void Debug(object message) { }
        public void Debug(object message, Exception exception) { }
        public void DebugFormat(string format, params object[] args) { }
        public void DebugFormat(string format, object arg0) { }
        public void DebugFormat(string format, object arg0, object arg1) { }
        public void DebugFormat(string format, object arg0, object arg1, object arg2) { }
        public void DebugFormat(IFormatProvider provider, string format, params object[] args) { }
        /// <summary>
        /// Every Is*Enabled is false, so callers that test these before building a message skip
        /// that work as well.
        /// </summary>
        public bool IsDebugEnabled => false;
        public void Info(object message) { }
        public void Info(object message, Exception exception) { }
        public void InfoFormat(string format, params object[] args) { }
        public void InfoFormat(string format, object arg0) { }
        public void InfoFormat(string format, object arg0, object arg1) { }
        public void InfoFormat(string format, object arg0, object arg1, object arg2) { }
        public void InfoFormat(IFormatProvider provider, string format, params object[] args) { }
        public bool IsInfoEnabled => false;
        public void Warn(object message) { }
        public void Warn(object message, Exception exception) { }
        public void WarnFormat(string format, params object[] args) { }
        public void WarnFormat(string format, object arg0) { }
        public void WarnFormat(string format, object arg0, object arg1) { }
        public void WarnFormat(string format, object arg0, object arg1, object arg2) { }
        public void WarnFormat(IFormatProvider provider, string format, params object[] args) { }
        public bool IsWarnEnabled => false;
        public void Error(object message) { }
        public void Error(object message, Exception exception) { }
        public void ErrorFormat(string format, params object[] args) { }
        public void ErrorFormat(string format, object arg0) { }
        public void ErrorFormat(string format, object arg0, object arg1) { }
        public void ErrorFormat(string format, object arg0, object arg1, object arg2) { }
        public void ErrorFormat(IFormatProvider provider, string format, params object[] args) { }
        public bool IsErrorEnabled => false;
        public void Fatal(object message) { }
        public void Fatal(object message, Exception exception) { }
        public void FatalFormat(string format, params object[] args) { }
        public void FatalFormat(string format, object arg0) { }
        public void FatalFormat(string format, object arg0, object arg1) { }
        public void FatalFormat(string format, object arg0, object arg1, object arg2) { }
        public void FatalFormat(IFormatProvider provider, string format, params object[] args) { }
        public bool IsFatalEnabled => false;
    }
}
