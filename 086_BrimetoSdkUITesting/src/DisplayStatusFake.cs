/*
 * Records the most recent error and warning passed in, so a test can read what a controller
 * reported.
 */
namespace Brimeto.Sdk.UI.Testing
{
    public class DisplayStatusFake : IDisplayStatus
    {
        public void SetError(string parseStatusMessage)
        {
            ErrorMessage = parseStatusMessage;
        }

        public void SetWarning(string parseStatusMessage)
        {
            WarningMessage = parseStatusMessage;
        }

        /// <summary>
        /// Clearing sets both messages to empty strings. Before any call, both are null.
        /// </summary>
        public void ClearErrorsAndWarnings()
        {
            ErrorMessage = string.Empty;
            WarningMessage = string.Empty;
        }

        public string ErrorMessage { get; private set; }
        public string WarningMessage { get; private set; }
    }
}
