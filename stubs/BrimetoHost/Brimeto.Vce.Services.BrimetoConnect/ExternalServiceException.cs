// Stand-in for Brimeto.Vce.Services.BrimetoConnect.ExternalServiceException of the host application's SDK: a call to the connected cloud service failed.
using System;

namespace Brimeto.Vce.Services.BrimetoConnect
{
    public class ExternalServiceException : Exception
    {
        public ExternalServiceException() { }
        public ExternalServiceException(string message, Exception inner = null) : base(message, inner) { }
    }
}
