// Stand-in for the host SDK's handler of exceptions nothing else caught.
using System;

namespace Brimeto.Sdk.UserInterfaces
{
    public interface IUnhandledExceptionHandler
    {
        void HandleException(Exception exception);
    }
}
