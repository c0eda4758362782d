using Brimeto.Sdk.UserInterfaces;

namespace Brimeto.Sdk.UI
{
    /// <summary>
    /// Represents the native Save File Dialog System File Dialog which can be customized for unique user cases.
    /// </summary>
    public interface IFileSaveDialog
    {
        /// <summary>
        /// Checks to see if the Save File Dialog should check the path entered exists on the system.
        /// </summary>
        bool CheckPathExists { get; set; }
        /// <summary>
        /// Specifies the default extensrion string.
        /// </summary>
        string DefaultExt { get; set; }
        /// <summary>
        /// Sets the FileName property for the Dialog.
        /// </summary>
        string FileName { get; set; }
        /// <summary>
        /// Sets the InitialDirectory property for the Dialog.
        /// </summary>
        string InitialDirectory { get; set; }
        /// <summary>
        /// Sets whether the dialog automatically adds an extension to a file if the user omits that extension.
        /// </summary>
        bool AddExtension { get; set; }
        /// <summary>
        /// Sets whether the dialog should display a warning dialog if the selected file exists already and has the possibility to overwrite.
        /// </summary>
        bool OverwritePrompt { get; set; }
        /// <summary>
        /// Sets whether the dialog should restore the directory back to what it was initially, that is, change things back if the user 
        /// changed the directory in the Open File Dialog.
        /// </summary>
        bool RestoreDirectory { get; set; }
        /// <summary>
        /// Sets the string that defines the available options for filter types such 'Text Files (*.txt)|*.txt|All Files (*.*)|*.*'.
        /// </summary>
        string Filter { get; set; }
        /// <summary>
        /// Sets the title for the dialog.
        /// </summary>
        string Title { get; set; }

        /// <summary>
        /// Shows the SaveFileDialog.
        /// </summary>
        /// <returns>Defines whether the dialog is successful or not. 
        /// Some dialog will remain modal until success or Cancel is pressed.</returns>
        MessageBoxServiceResult ShowDialog();
    }
}
