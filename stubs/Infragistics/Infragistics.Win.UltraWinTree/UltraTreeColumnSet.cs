// Stand-in for Infragistics.Win.UltraWinTree.UltraTreeColumnSet of the Infragistics WinForms controls: the columns a tree shows for its nodes.
namespace Infragistics.Win.UltraWinTree
{
    public class UltraTreeColumnSet
    {
    }
}
