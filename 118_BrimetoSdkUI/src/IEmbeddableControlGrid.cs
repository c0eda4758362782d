namespace Brimeto.Sdk.UI
{
    /// <summary>
    /// Adds tab processing, forced value updates and error reporting to the original grid contract.
    /// </summary>
    public interface IEmbeddableControlGrid : IEmbeddableControlGridOrig
    {
        // required implementation of ICommandInfo
        void ProcessTabs();

        // Useful to change the value when the data interface has changed from another command,
        // and the ICommandInfo knows that you are designing it,
        // but the grid does not know about the other command.
        void ChangeValueNow();

        // Allows the grid to demand that the control reload its data from scratch
        void ReloadDataFromScratch();

        // Calls ProcessError even when Enter was not pressed
        // but always sets the text to red via the status message
        void NonUserEnteredErrorOccurred(IEmbeddableControl iEmbeddableControl, string errorMessage);
    }
}
