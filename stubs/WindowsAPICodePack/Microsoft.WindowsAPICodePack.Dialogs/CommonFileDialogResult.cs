// Stand-in for the Windows API Code Pack's CommonFileDialogResult: how a common file dialog was closed.
namespace Microsoft.WindowsAPICodePack.Dialogs
{
    public enum CommonFileDialogResult
    {
        None = 0,
        Ok = 1,
        Cancel = 2,
    }
}
