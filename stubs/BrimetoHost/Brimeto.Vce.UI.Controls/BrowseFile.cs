// Stand-in for Brimeto.Vce.UI.Controls.BrowseFile of the host application's SDK: a file name box with a browse button; a plain user control.
using System.Windows.Forms;

namespace Brimeto.Vce.UI.Controls
{
    public class BrowseFile : UserControl
    {
        /// <summary>Where the box shows what is wrong with the file named.</summary>
        public StatusProvider StatusProvider { get; set; }

        /// <summary>The file kinds the browse dialog offers ("Text|*.csv|..." pairs, added in order).</summary>
        public string FileFilter { get; private set; } = string.Empty;

        public void AddFileFilter(string filter)
        {
            FileFilter = string.IsNullOrEmpty(FileFilter) ? filter : FileFilter + "|" + filter;
        }

        /// <summary>The folder the browse dialog opens in.</summary>
        public string InitialDirectory { get; set; }

        /// <summary>Whether the file name can be typed or only picked.</summary>
        public enum enumEditControlType { Editable, ReadOnly }
        public enumEditControlType EditControlType { get; set; }
        /// <summary>The dialog the browse button opens (the UI SDK's enumFileDialogType value).</summary>
        public System.Enum FileDialogType { get; set; }
        public bool OverwritePrompt { get; set; }
        public bool RestoreDirectory { get; set; }
        public bool ForceDefaultExtension { get; set; }
        public string DefaultExt { get; set; }
        /// <summary>The box the file name is typed in, with the recently used names as its items.</summary>
        public Infragistics.Win.UltraWinEditors.UltraComboEditor UltraComboEditor { get; } = new Infragistics.Win.UltraWinEditors.UltraComboEditor();

        /// <summary>What the box edits: the file kinds it offers.</summary>
        public class BrowseFileEditData
        {
            public BrowseFileEditData() { }

            internal BrowseFileEditData(BrowseFile owner) => Owner = owner;

            internal BrowseFile Owner { get; }

            /// <summary>The file name being checked.</summary>
            public string FileNameValue { get; set; }

            /// <summary>Raised to check the file name.</summary>
            public event System.EventHandler<ValidateFileEventArgs> ValidateFileEvent;

            internal void RaiseValidateFile(string fileName)
            {
                FileNameValue = fileName;
                ValidateFileEvent?.Invoke(this, new ValidateFileEventArgs(fileName));
            }

            /// <summary>A file kind: its description and its patterns ("*.rms;*.txt").</summary>
            public class FileFilter
            {
                public FileFilter(string description, string patterns)
                {
                    Description = description;
                    Patterns = patterns;
                }

                public string Description { get; }
                public string Patterns { get; }
            }
        }

        public void AddFileFilter(BrowseFileEditData.FileFilter filter) => AddFileFilter(filter.Description + "|" + filter.Patterns.TrimEnd(';'));

        /// <summary>The file kind the browse dialog shows first, and whether it lets several files be picked.</summary>
        public int FilterIndex { get; set; }
        public bool MultiSelect { get; set; }

        /// <summary>What the name in the box must be: a file to open or save, or a folder.</summary>
        public enum enumFileNamePathValidationType { None, OpenFile, SaveFile, BrowseFolder }
        public enumFileNamePathValidationType FileNamePathValidation { get; set; }

        /// <summary>The box the path is typed in (the field's dialog writes the path it picked there).</summary>
        public Infragistics.Win.UltraWinEditors.UltraTextEditor UltraTextEditor { get; } = new Infragistics.Win.UltraWinEditors.UltraTextEditor();

        /// <summary>Raised when the field's browse dialog has closed, with the button it closed with.</summary>
        public delegate void AfterDialogClosed(object sender, DialogResultEventArgs e);
        public event AfterDialogClosed AfterDialogClosedEvent;

        /// <summary>The browse dialog closed: the path it picked (when OK) goes into the box, then the event is raised.</summary>
        public void OnDialogClosed(DialogResult result, string path)
        {
            if (result == DialogResult.OK)
                UltraTextEditor.Text = path;
            AfterDialogClosedEvent?.Invoke(this, new DialogResultEventArgs(result));
        }
    
        /// <summary>Raised before the browse dialog opens.</summary>
        public event System.EventHandler BeforeDialogShowEvent;

        public void RaiseBeforeDialogShow() => BeforeDialogShowEvent?.Invoke(this, System.EventArgs.Empty);

        private BrowseFileEditData editData;

        /// <summary>What the box edits: the file name and its check.</summary>
        public BrowseFileEditData GetBrowseFileEditData() => editData ?? (editData = new BrowseFileEditData(this));

        public bool ShowBrowseButton { get; set; } = true;
        public bool AllowEmptyString { get; set; }

        /// <summary>What the box says about the file named (empty when it is fine), and of what kind (the UI SDK's
        /// StatusMessageType value, as a number: 0 is an error).</summary>
        public string StatusMessage { get; private set; } = string.Empty;
        public int StatusMessageType { get; private set; }

        public void ProvideStatusMessage(string message, System.Enum type)
        {
            StatusMessage = message ?? string.Empty;
            StatusMessageType = System.Convert.ToInt32(type);
            StatusProvider?.SetError(this, StatusMessage);
        }

        private void ProvideStatusMessage(string message, int type)
        {
            StatusMessage = message ?? string.Empty;
            StatusMessageType = type;
            StatusProvider?.SetError(this, StatusMessage);
        }

        public void ClearFileFilters() => FileFilter = string.Empty;

        /// <summary>Checks the name in the box: an error when it is empty (unless that is allowed) or names a missing folder;
        /// then the file check handlers run.</summary>
        public void DoValidateInputAndFile()
        {
            string name = (Text ?? string.Empty).Trim();
            string folder = name.Length == 0 ? string.Empty : System.IO.Path.GetDirectoryName(System.IO.Path.GetFullPath(name));
            if (name.Length == 0 && !AllowEmptyString)
                ProvideStatusMessage("A file name is needed.", 0);
            else if (folder.Length != 0 && !System.IO.Directory.Exists(folder))
                ProvideStatusMessage("The folder " + folder + " does not exist.", 0);
            else
                ProvideStatusMessage(string.Empty, -1);
            GetBrowseFileEditData().RaiseValidateFile(name);
        }
    
        /// <summary>Whether the box shows every file picked (with MultiSelect) or the first.</summary>
        public bool DisplayMultiFileNames { get; set; }
    }
}
