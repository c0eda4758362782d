// Stand-in for Infragistics.Win.UltraWinTree.UltraTreeNode of the Infragistics WinForms controls: a node of a tree, holding the caller's object.
namespace Infragistics.Win.UltraWinTree
{
    public class UltraTreeNode
    {
        public object Tag { get; set; }
    }
}
