// Stand-in for Infragistics.Win.UltraWinTree.TreeNodesCollection of the Infragistics WinForms controls: the nodes of a tree or of a node.
using System.Collections.Generic;

namespace Infragistics.Win.UltraWinTree
{
    public class TreeNodesCollection : List<UltraTreeNode>
    {
    }
}
