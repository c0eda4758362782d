// Stand-in for Brimeto.Vce.UI.ProjectExplorer2.VirtualNodeBase of the host application's SDK: a node that groups the project's entities of one type (it stands for no entity itself).
using System.Linq;
using Brimeto.Vce.Interfaces.SnapIn;

namespace Brimeto.Vce.UI.ProjectExplorer2
{
    public abstract class VirtualNodeBase<T> : ItemBase<ISnapIn> where T : class
    {
        protected VirtualNodeBase(IExplorerItem parent)
            : base(parent, null)
        {
        }

        public override bool HasChildren => Entities().Any();

        /// <summary>A node for each of the project's entities of the type.</summary>
        public override void Populate()
        {
            Items.Clear();
            foreach (var child in Entities())
                Items.Add(CreateChildNode(child));
        }

        public override bool OnEntityAdded(ISnapIn addedEntity)
        {
            if (!(addedEntity is T child))
                return base.OnEntityAdded(addedEntity);
            Items.Add(CreateChildNode(child));
            return true;
        }

        protected abstract IExplorerItem CreateChildNode(T childEntity);

        private System.Collections.Generic.IEnumerable<T> Entities()
            => ((ExplorerData.TheExplorer.Project as Brimeto.Vce.Interfaces.Core.IProjectInternals)?.Concordance as Brimeto.Vce.Core.Concordance)?.All.OfType<T>()
               ?? Enumerable.Empty<T>();
    }
}
