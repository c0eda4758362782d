namespace Brimeto.Sdk.UI
{
    // When a PI Viewer gets an event for SetVerbOutputError, SetVerbOutputError,
    // SetVerbOutputWarning, it passses the message to the command DisplayerStatus which
    // uses the Messaging core to display them in the status bar. This prevents PIs from
    // using the Messaging core directly at this time.
    public interface IDisplayStatus
    {
        // displays the message in red in the status bar
        void SetError(string parseStatusMessage);

        // displays the message in orange (yellow) in the status bar
        void SetWarning(string parseStatusMessage);

        // this should be called at the beginning of every event that could call
        // either or both of these methods
        void ClearErrorsAndWarnings();

        // Mirror of IStatusMsgsProxy.
        string ErrorMessage { get; }
        // Mirror of IStatusMsgsProxy.
        string WarningMessage { get; }
    }
}
