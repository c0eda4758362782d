// Stand-in for the Windows API Code Pack's CommonSaveFileDialog: names a file to write (a WinForms SaveFileDialog).
using System.Windows.Forms;

namespace Microsoft.WindowsAPICodePack.Dialogs
{
    public class CommonSaveFileDialog : CommonFileDialog
    {
        protected override FileDialog CreateDialog()
        {
            return new SaveFileDialog();
        }
    }
}
