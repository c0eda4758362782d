// Stand-in for the Windows API Code Pack's CommonOpenFileDialog: picks an existing file (a WinForms OpenFileDialog).
using System.Windows.Forms;

namespace Microsoft.WindowsAPICodePack.Dialogs
{
    public class CommonOpenFileDialog : CommonFileDialog
    {
        public bool IsFolderPicker { get; set; }
        public bool AllowNonFileSystemItems { get; set; }
        public bool Multiselect { get; set; }

        protected override FileDialog CreateDialog()
        {
            if (IsFolderPicker)
                throw new System.NotSupportedException("Folder picking is not part of this stand-in.");
            return new OpenFileDialog { Multiselect = Multiselect, ReadOnlyChecked = EnsureReadOnly };
        }
    }
}
