// Stand-in for Infragistics.Win.UltraWinTree.UltraTreeNodeCell of the Infragistics WinForms controls: a cell of a tree node's column, knowing its node.
namespace Infragistics.Win.UltraWinTree
{
    public class UltraTreeNodeCell
    {
        public UltraTreeNodeCell(UltraTreeNode node)
        {
            Node = node;
        }

        public UltraTreeNode Node { get; }
    }
}
