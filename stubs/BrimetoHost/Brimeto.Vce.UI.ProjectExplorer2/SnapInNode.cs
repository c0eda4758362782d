// Stand-in for Brimeto.Vce.UI.ProjectExplorer2.SnapInNode of the host application's SDK: a node showing one entity, with no children.

namespace Brimeto.Vce.UI.ProjectExplorer2
{
    public class SnapInNode<T> : ItemBase<T> where T : class
    {
        public SnapInNode(IExplorerItem parent, T entity)
            : base(parent, entity)
        {
            Text = (entity as Brimeto.Vce.Core.Transactions.SnapInTransact)?.Name;
        }

        public override void Populate()
        {
        }
    }
}
