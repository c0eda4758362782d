// Stand-in for Brimeto.Vce.UI.ProjectExplorer2.ItemBase<T> of the host application's SDK: a project explorer node showing one entity, with only the members the parts call.
using Brimeto.Sdk.Interfaces.UI;
using Brimeto.Vce.Interfaces.SnapIn;

namespace Brimeto.Vce.UI.ProjectExplorer2
{
    public abstract class ItemBase<T> : IExplorerItem, IItemBase where T : class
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

        /// <summary>The node the item sits under in the tree, whose children list holds it.</summary>
        public IExplorerItem ExplorerBase => Parent;

        /// <summary>The colour the node's text is drawn in.</summary>
        public System.Drawing.Color ForeColor { get; set; } = System.Drawing.SystemColors.ControlText;

        /// <summary>Sets the node's text colour from its state: a flagged node in red, others in the control text colour.</summary>
        protected void SetForeColor()
        {
            ForeColor = Flagged ? System.Drawing.Color.Red : System.Drawing.SystemColors.ControlText;
        }

        /// <summary>Where the child goes among the node's other children by the sort comparer (the default order when
        /// none is set): the number of other children ordered before it.</summary>
        public bool ComputeInsertionIndex(IExplorerItem child, out int index)
        {
            var comparer = Items.SortComparer ?? new ItemBaseDefaultComparer();
            index = 0;
            foreach (var item in Items)
            {
                if (item != child && comparer.Compare(item, child) <= 0)
                    index++;
            }
            return true;
        }
    }
}
