// Stand-in for Brimeto.Sdk.UserInterfaces.IMessageBoxService of the host application's SDK: a plain in-memory version with only the members the parts call.
using System;
using Brimeto.Vce.Interfaces.ProgressBar;

namespace Brimeto.Sdk.UserInterfaces
{
    /// <summary>The host's message boxes.</summary>
    public interface IMessageBoxService
    {
        void ShowWarning(string message, string caption);
        void ShowWarning(string message);
        void ShowWarning(string message, string caption, Guid helpTopic);
        IUnhandledExceptionHandler UnhandledExceptionHandler { get; }
        void ShowError(string message, string caption, Guid ownerViewGuid);
        void ShowNoHardwareKeyErrorDialog(string commandCaption);
        ITotalProgressDialog GetTotalProgressDialog(Guid ownerViewGuid);
        IIndeterminateProgressDialog GetIndeterminateProgressDialog(Guid ownerViewGuid);
        void ShowError(string message);
        void ShowError(string message, string caption);
        void ShowInformation(string message);
        ButtonPressed ShowWarningOkCancel(string message);
        MessageBoxServiceResult ShowQuestionYesNo(string message, string caption);
        /// <summary>Asks a yes/no question over the window given as owner (the host's main window where null).</summary>
        MessageBoxServiceResult ShowQuestionYesNo(string message, string caption, object owner);
    }
}
