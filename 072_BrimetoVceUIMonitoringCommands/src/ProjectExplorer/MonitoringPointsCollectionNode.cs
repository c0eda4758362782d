/*
 * Builds the explorer node for the project's monitoring points collection. The constructor finds
 * the collection through the project's collection service, Populate builds child nodes from its
 * base members, and OnEntityAdded adds a child for each newly added point. Tunnel convergence
 * points get no node. The node is visible only while some non-convergence point exists, and it is
 * flagged for unsynchronised points or pending deletions. Update and delete notifications are
 * handled here first and then forwarded to the parent.
 */
using System.Linq;
using System.Runtime.InteropServices;
using Brimeto.Vce.Data.Monitoring.Interfaces;
using Brimeto.Vce.Interfaces.Client;
using Brimeto.Vce.Interfaces.Monitoring.MonitoringPoint;
using Brimeto.Vce.Interfaces.SnapIn;
using Brimeto.Vce.UI.Controls;
using Brimeto.Vce.UI.ProjectExplorer2;

namespace Brimeto.Vce.UI.MonitoringCommands.ProjectExplorer
{
    /// <summary>When a MonitoringPointNode is constructed, its Parent must be a
    /// ICollectionNodeBase, since this cannot be enforced by the constructor,
    /// this comment is his way of verifying that this ItemBase goes with a
    /// ICollectionNodeBase.
    /// Ideally, our ItemBase would be constructed like this:
    /// MonitoringPointBase : ItemBase<ICollectionNodeBase, IMonitoringPointBase></summary>
    [Guid("C9C7FB46-2E5B-41D5-BB0E-46F588BE0D7E")]
    public class MonitoringPointsCollectionNode :
        ItemBase<IMonitoringPointsCollection>
    {
        public MonitoringPointsCollectionNode(IExplorerItem parent)
            : base(parent, ExplorerData.TheExplorer.Project.
                ResolveService<IMonitoringPointsCollectionService>().
                Find(ExplorerData.TheExplorer.Project))
        {
            Text = Wrapper?.Description;
            // Hidden until HasChildren finds at least one point that is not a tunnel convergence
            // base.
            Visible = HasChildren;
            Flagged = IsFlagged(entity);
            // Set before any sorting, so the Items.Sort calls in Populate and OnEntityAdded use
            // this comparer.
            Items.SortComparer = new ItemBaseDefaultComparer();
        }

        public override bool OnEntityAdded(ISnapIn addedEntity)
        {
            var ret = false;

            // Swallow tunnel convergence MPs, the point cloud MP is
            // returned from TunnelConvergenceMonitoringPointBase, mp.PointCloudPointBase.
            if (addedEntity is ITunnelConvergenceMonitoringPointBase) {
                ret = false;
            }
            else if (addedEntity is IMonitoringPoint mp) {
                // The IMonitoringPoint test comes before the IMonitoringPointBase test, so points
                // with a sync state get a MonitoringPointNode that can show the unsynced flag.
                // Other bases get the plain node.
                Items.Add(new MonitoringPointNode(this, mp));
                ret = true;
            }
            else if (addedEntity is IMonitoringPointBase mpb) {
                Items.Add(new MonitoringPointBaseNode(this, mpb));
                ret = true;
            }

            // Sorting, flag and visibility are refreshed only when a child node was actually
            // added.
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
            Parent.OnEntityDeleting();
            // Visibility and flag are recomputed after the parent has been notified, from the
            // collection's state at that moment.
            Visible = HasChildren;
            Flagged = IsFlagged(entity);
        }

        public override void OnEntityUpdated()
        {
            base.OnEntityUpdated();
            Flagged = IsFlagged(entity);
            Parent.OnEntityUpdated();
        }

        public override bool HasChildren
        {
            get {
                var mps = entity.BaseMonitoringPointsMembers;
                // Example: one convergence base plus one plain point gives true; members that are
                // only convergence bases give false, which hides the node.
                return mps.Where(mp => (mp is ITunnelConvergenceMonitoringPointBase) == false).Any();
            }
        }

        public override void Populate()
        {
            foreach (var mp in entity.BaseMonitoringPointsMembers) {
                // Swallow tunnel convergence points.
                if (mp is ITunnelConvergenceMonitoringPoint) {
                    continue;
                }
                if (mp is ITunnelConvergenceMonitoringPointBase) {
                    continue;
                }
                else if (mp is IMonitoringPoint ompBase) {
                    Items.Add(new MonitoringPointNode(this, ompBase));
                }
                else {
                    Items.Add(new MonitoringPointBaseNode(this, mp));
                }
            }

            // Sorted once after all children are added, rather than after each one.
            Items.Sort();
            Flagged = IsFlagged(entity);
        }

        public static bool IsFlagged(IMonitoringPointsCollection collection)
        {
            if (collection != null) {
                // Tunnel convergence points are left out, so their sync state never flags this
                // node.
                var mpOnlyResults = collection.MonitoringPoints.Where(mp => mp is ITunnelConvergenceMonitoringPoint == false);
                var unsavedMpResults = mpOnlyResults.Where(m => m.IsSync == false);
                // Pending deletions flag the collection even when every remaining point is
                // synchronised.
                return
                    unsavedMpResults.Any() ||
                    collection.MembersPointCloudIdsToDeleteCompletly.Any() ||
                    collection.MembersPointIdsToDeleteFromCurrentEpoch.Any();
            }

            return false;
        }
    }
}
