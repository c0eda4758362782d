// Stand-in for Infragistics.Win.UltraWinTree.UltraTreeNode of the Infragistics WinForms controls: a node of a tree, holding the caller's object.
namespace Infragistics.Win.UltraWinTree
{
    public class UltraTreeNode
    {
        public object Tag { get; set; }

        public string Text { get; set; }

        /// <summary>The node's children.</summary>
        public TreeNodesCollection Nodes { get; } = new TreeNodesCollection();

        /// <summary>The state of the node's check box.</summary>
        public System.Windows.Forms.CheckState CheckedState { get; set; }
    }
}
