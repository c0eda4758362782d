// Stand-in for Brimeto.Vce.UI.ProjectExplorer2.IItemBase of the host application's SDK: a project explorer node that holds
// child nodes in sorted order and tells where a child goes.
namespace Brimeto.Vce.UI.ProjectExplorer2
{
    public interface IItemBase : IExplorerItem
    {
        /// <summary>Where the child goes among the node's other children by the node's sort order; false when it has none.</summary>
        bool ComputeInsertionIndex(IExplorerItem child, out int index);
    }
}
