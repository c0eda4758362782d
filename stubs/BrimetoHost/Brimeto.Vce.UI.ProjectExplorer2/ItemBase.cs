// Stand-in for Brimeto.Vce.UI.ProjectExplorer2.ItemBase<T> of the host application's SDK: a project explorer node showing one entity, with only the members the parts call.
using Brimeto.Sdk.Interfaces.UI;
using Brimeto.Vce.Interfaces.SnapIn;

namespace Brimeto.Vce.UI.ProjectExplorer2
{
    public abstract class ItemBase<T> : IExplorerItem where T : class
    {
        protected T entity;

        protected ItemBase(IExplorerItem parent, T entity)
        {
            Parent = parent;
            this.entity = entity;
        }

        public T Entity => entity;

        /// <summary>The host's description of the entity, or null when the node has none.</summary>
        public IUIEntityWrapper Wrapper => entity is ISnapIn snapIn ? new EntityWrapper(snapIn) : null;

        public string Text { get; set; }
        public bool Visible { get; set; } = true;
        public bool Flagged { get; set; }
        public bool Expanded { get; set; }
        public IExplorerItem Parent { get; }
        public ExplorerItemCollection Items { get; } = new ExplorerItemCollection();

        public virtual bool HasChildren => Items.Count > 0;

        public abstract void Populate();

        /// <summary>Offers an added entity to the children; true once one of them takes it.</summary>
        public virtual bool OnEntityAdded(ISnapIn addedEntity)
        {
            foreach (IExplorerItem item in Items)
            {
                if (item.OnEntityAdded(addedEntity))
                {
                    return true;
                }
            }
            return false;
        }

        public virtual void OnEntityUpdated()
        {
        }

        public virtual void OnEntityDeleting()
        {
        }

        /// <summary>The node's image.</summary>
        public Brimeto.Sdk.UserInterfaces.IRasterBitmap Image { get; set; }

        /// <summary>Adds the node's own items to its context menu (none unless the node adds some).</summary>
        public virtual void AddContextMenuItems(System.Windows.Forms.Menu.MenuItemCollection menu)
        {
        }

        ISnapIn IExplorerItem.Entity => entity as ISnapIn;

        /// <summary>The serial number of the entity the node shows (0 for a folder node).</summary>
        public uint SerialNumber => (entity as ISnapIn)?.SerialNumber ?? 0;
    }
}
