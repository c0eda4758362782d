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
    }
}
