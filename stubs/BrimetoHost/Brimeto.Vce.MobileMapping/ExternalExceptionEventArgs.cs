// Stand-in for Brimeto.Vce.MobileMapping.ExternalExceptionEventArgs of the host application's SDK: an outside converter's
// failure, with its message.
using System;

namespace Brimeto.Vce.MobileMapping
{
    public class ExternalExceptionEventArgs : EventArgs
    {
        public ExternalExceptionEventArgs(string exceptionMessage)
        {
            ExceptionMessage = exceptionMessage;
        }

        public string ExceptionMessage { get; }
    }
}
