using System.Linq;
using System.Runtime.InteropServices;
using Brimeto.Vce.Data.Monitoring.Interfaces;
using Brimeto.Vce.Interfaces.Client;
using Brimeto.Vce.Interfaces.Monitoring.MonitoringObject;
using Brimeto.Vce.Interfaces.Monitoring.MonitoringPoint;
using Brimeto.Vce.Interfaces.SnapIn;
using Brimeto.Vce.Services.Monitoring.Interfaces;
using Brimeto.Vce.UI.Controls;
using Brimeto.Vce.UI.ProjectExplorer2;

namespace Brimeto.Vce.UI.MonitoringCommands.ProjectExplorer
{
    /// <summary>MonitoringObjectsCollectionNode handles the following:
    /// Depends on the IMonitoringObjectsCollection derived from
    /// IMonitoringObject which contains the child MonitoringObjectsCollection
    /// or TunnelMonitoringObject.
    /// Since the parent is the MonitoringCollection, it must manage the
    /// clearing and deletion of its own self state.
    /// Create a TunnelMonitoringObjectNode for each TunnelMonitoringObject
    /// contained in this MonitoringObjectsCollection, done in:
    /// OnEntityAdded, OnEntityDeleting, OnEntityUpdated</summary>
    [Guid("E053BB5E-0612-4957-80D9-7F44879D59BF")]
    public class MonitoringObjectsCollectionNode :
        ItemBase<IMonitoringObjectsCollection>
    {
        /// <summary>
        /// Binds to the project's single objects collection found through the collection service,
        /// not to an entity passed in by the caller.
        /// </summary>
        public MonitoringObjectsCollectionNode(IExplorerItem parent)
            : base(parent, ExplorerData.TheExplorer.Project.
                ResolveService<IMonitoringObjectsCollectionService>().
                Find(ExplorerData.TheExplorer.Project))
        {
            Text = Wrapper?.Description ?? string.Empty;
            // The node stays hidden while the collection has no members, so an empty collection
            // shows no folder.
            Visible = HasChildren;
            Flagged = IsFlagged(entity);
            Items.SortComparer = new ItemBaseDefaultComparer();
        }

        public override bool OnEntityAdded(ISnapIn addedEntity)
        {
            var ret = false;

            // Child nodes are only added once the node has been expanded; before that, Populate
            // builds the children later.
            if (Expanded) {
                if (addedEntity is ITunnelMonitoringObject tmo) {
                    Items.Add(new TunnelMonitoringObjectNode(this, tmo));
                    ret = true;
                }
                else if (addedEntity is IStationMonitoringObject) {
                    // Station objects and convergence points go to every child in turn, and ret
                    // keeps only the last child's answer.
                    foreach (var item in Items) {
                        ret = item.OnEntityAdded(addedEntity);
                    }
                }
                else if (addedEntity is ITunnelConvergenceMonitoringPointBase convergencePointBase) {
                    foreach (var item in Items) {
                        ret = item.OnEntityAdded(convergencePointBase);
                    }

                }
            }
            else if (addedEntity is ITunnelMonitoringObject) {
                Flagged = IsFlagged(entity);
                Visible = HasChildren;
            }

            // When expanded, sorting, re-flagging and showing the node happen only when a child
            // accepted the entity, which avoids extra work for entities that belong elsewhere.
            if (ret == true) {
                Items.Sort();
                Flagged = IsFlagged(entity);
                Visible = HasChildren;
            }
            return ret;
        }

        public override void OnEntityDeleting()
        {
            base.OnEntityDeleting();
            Flagged = IsFlagged(entity);
            // The parent is notified after this node's flag is recomputed, so the parent sees the
            // new state.
            Parent.OnEntityDeleting();
            Visible = HasChildren;
        }

        public override void OnEntityUpdated()
        {
            base.OnEntityUpdated();
            Flagged = IsFlagged(entity);
            Parent.OnEntityUpdated();
        }

        public override bool HasChildren => entity.Members.Any();

        public override void Populate()
        {
            foreach (var member in entity.Members) {
                if (member is ITunnelMonitoringObject tmo) {
                    Items.Add(new TunnelMonitoringObjectNode(this, tmo));
                    // The flag is recomputed for each tunnel object added, so it ends up matching
                    // the full collection.
                    Flagged = IsFlagged(entity);
                }
            }
        }

        /// <summary>
        /// The collection is flagged if any tunnel object is flagged or any cloud id is still
        /// waiting to be deleted; a null collection counts as not flagged.
        /// </summary>
        public static bool IsFlagged(IMonitoringObjectsCollection collection)
        {
            if (collection != null) {
                var members = collection.Members.OfType<ITunnelMonitoringObject>();
                return members.Any(mo => TunnelMonitoringObjectNode.IsFlagged(mo)) ||
                       collection.ObjectCloudIdsToDelete.Any();
            }

            return false;
        }
    }
}
