// Stand-in for Infragistics.Win.UltraWinTree.UltraTree of the Infragistics WinForms controls: a tree control holding its nodes.
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinTree
{
    public class UltraTree : Control
    {
        public TreeNodesCollection Nodes { get; } = new TreeNodesCollection();
    }
}
