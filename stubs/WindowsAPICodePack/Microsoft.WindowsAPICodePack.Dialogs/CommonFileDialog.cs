// Stand-in for the Windows API Code Pack's CommonFileDialog: the options both file dialogs share, shown through a WinForms dialog.
using System;
using System.Linq;
using System.Windows.Forms;

namespace Microsoft.WindowsAPICodePack.Dialogs
{
    public abstract class CommonFileDialog : IDisposable
    {
        protected CommonFileDialog()
        {
            Filters = new CommonFileDialogFilterCollection();
        }

        public string Title { get; set; }
        public bool AddToMostRecentlyUsedList { get; set; }
        public bool EnsureFileExists { get; set; }
        public bool EnsurePathExists { get; set; }
        public bool EnsureReadOnly { get; set; }
        public bool EnsureValidNames { get; set; }
        public bool ShowPlacesList { get; set; }
        public CommonFileDialogFilterCollection Filters { get; }
        public string FileName { get; protected set; }

        /// <summary>
        /// AddToMostRecentlyUsedList, EnsureReadOnly and ShowPlacesList are ignored here; the Code
        /// Pack applies them to its dialog.
        /// </summary>
        public CommonFileDialogResult ShowDialog()
        {
            using (FileDialog dialog = CreateDialog())
            {
                dialog.Title = Title;
                dialog.CheckFileExists = EnsureFileExists;
                dialog.CheckPathExists = EnsurePathExists;
                dialog.ValidateNames = EnsureValidNames;
                dialog.Filter = string.Join("|", Filters.Select(f => f.ToWinFormsFilter()));
                if (dialog.ShowDialog() != DialogResult.OK)
                    return CommonFileDialogResult.Cancel;
                FileName = dialog.FileName;
                return CommonFileDialogResult.Ok;
            }
        }

        protected abstract FileDialog CreateDialog();

        public void Dispose()
        {
        }
    }
}
