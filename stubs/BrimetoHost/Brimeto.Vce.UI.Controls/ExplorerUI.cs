// Stand-in for Brimeto.Vce.UI.Controls.ExplorerUI of the host application: the project explorer's window control (a plain control: the stand-in draws no tree; it remembers whether it was last expanded or collapsed).
using System.Windows.Forms;

namespace Brimeto.Vce.UI.Controls
{
    public class ExplorerUI : UserControl
    {
        /// <summary>True once every node was expanded, false once collapsed.</summary>
        public bool AllExpanded { get; private set; }

        public void ExpandAll(bool expand) => AllExpanded = expand;
    }
}
