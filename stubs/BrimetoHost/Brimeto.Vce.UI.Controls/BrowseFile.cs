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
    }
}
