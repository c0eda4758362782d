namespace Brimeto.Sdk.UI
{
    /// <summary>
    /// Values are explicit, so reordering members never renumbers them.
    /// </summary>
    public enum enumFileDialogType
    {
        FolderBrowserDialog = 0, // Folder selection dialog
        SaveFileDialog = 1, // New (or existing) file selection dialog
        OpenFileDialog = 2, // Existing file selection dialog
    }
}
