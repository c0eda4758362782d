// Stand-in for Brimeto.Sdk.UserInterfaces.IMessageBoxService of the host application's SDK: a plain in-memory version with only the members the parts call.
using Brimeto.Vce.Interfaces.ProgressBar;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Brimeto.Sdk.UserInterfaces
{
    public interface IMessageBoxService
    {
            IUnhandledExceptionHandler UnhandledExceptionHandler { get; }
        void ShowError(string message, string caption, Guid ownerViewGuid);
        void ShowWarning(string message, string caption);
        void ShowNoHardwareKeyErrorDialog(string commandCaption);
        ITotalProgressDialog GetTotalProgressDialog(Guid ownerViewGuid);
        IIndeterminateProgressDialog GetIndeterminateProgressDialog(Guid ownerViewGuid);
}
}
