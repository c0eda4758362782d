// Stand-in for the CAD system's Itjp.Ijcad.Windows.OpenFileDialog: the host's file-open dialog, here the Windows Forms one.
using System;
using System.Linq;
using System.Windows.Forms;

namespace Itjp.Ijcad.Windows
{
    public class OpenFileDialog
    {
        [Flags]
        public enum OpenFileDialogFlags
        {
            None = 0,
            DefaultIsFolder = 8,
            ForceDefaultFolder = 16,
            DoNotTransferRemoteFiles = 32,
            AllowMultiple = 4096,
        }

        private readonly string _title;
        private readonly string _defaultName;
        private readonly string _extensions;

        /// <summary>
        /// dialogName and the flags are ignored here, so AllowMultiple still picks one file, unlike
        /// the host's dialog.
        /// </summary>
        public OpenFileDialog(string title, string defaultName, string extension, string dialogName, OpenFileDialogFlags flags)
        {
            _title = title;
            _defaultName = defaultName;
            _extensions = extension ?? "";
            Flags = flags;
        }

        public OpenFileDialogFlags Flags { get; }
        public string Filename { get; private set; } = "";

        public DialogResult ShowDialog()
        {
            var patterns = string.Join(";", _extensions.Split(';', ',').Where(e => e.Trim().Length > 0).Select(e => "*." + e.Trim()));
            using (var dlg = new System.Windows.Forms.OpenFileDialog { Title = _title, FileName = _defaultName, Filter = patterns.Length == 0 ? "*.*|*.*" : patterns + "|" + patterns })
            {
                var result = dlg.ShowDialog();
                if (result == DialogResult.OK) Filename = dlg.FileName;
                return result;
            }
        }
    }
}
