/*
 * Explorer node for a tunnel monitoring object whose children are nodes for its station monitoring
 * objects, kept sorted by the default item comparer. Populate creates the station nodes. Once the
 * node is expanded, OnEntityAdded adds a node for a newly added station listed among the object's
 * children, or forwards convergence points to the children. The flag comes from the static
 * IsFlagged and is recomputed after each change, and update and delete notifications are passed up
 * to the parent.
 */
#region Using namespaces
using System.Linq;
using Brimeto.Vce.Data.Monitoring;
using Brimeto.Vce.Interfaces.Monitoring.MonitoringObject;
using Brimeto.Vce.Interfaces.Monitoring.MonitoringPoint;
using Brimeto.Vce.Interfaces.SnapIn;
using Brimeto.Vce.UI.Controls;
using Brimeto.Vce.UI.ProjectExplorer2;

#endregion

namespace Brimeto.Vce.UI.MonitoringCommands.ProjectExplorer
{
    public class TunnelMonitoringObjectNode : ItemBase<ITunnelMonitoringObject>
    {
        public TunnelMonitoringObjectNode(IExplorerItem parent, ITunnelMonitoringObject entity)
            : base(parent, entity)
        {
            this.Text = Wrapper?.Description ?? string.Empty;
            Flagged = IsFlagged(entity);
            Items.SortComparer = new ItemBaseDefaultComparer();
        }

        /// <summary>
        /// Counts any child object, not only stations, whereas Populate creates nodes for stations
        /// alone.
        /// </summary>
        public override bool HasChildren => entity.ChildrenObjects.Any();

        public override bool OnEntityAdded(ISnapIn addedEntity)
        {
            bool handled = true;
            // Nothing is added or forwarded while the node is collapsed, and handled then stays
            // true.
            if (Expanded)
            {
                if ((addedEntity is IStationMonitoringObject stationAdded) && 
                    entity.ChildrenObjects.Select(co => co.SerialNumber).Contains(addedEntity.SerialNumber))
                {
                    Items.Add(new TunnelStationMonitoringObjectNode(this, stationAdded));
                    Items.Sort();
                    handled = true;
                } else if (addedEntity is ITunnelConvergenceMonitoringPointBase tunnelConvergenceMonitoringPoint)
                {
                    foreach (IExplorerItem item in base.Items)
                    {
                        // handled takes the result of the last child only.
                        handled = item.OnEntityAdded(tunnelConvergenceMonitoringPoint);
                    }
                }
            }
            Flagged = IsFlagged(entity);
            return handled;
        }
        
        public override void Populate()
        {
            foreach (IStationMonitoringObject stationMonitoringObject in entity.ChildrenObjects
                         .OfType<IStationMonitoringObject>())
            {
                this.Items.Add(new TunnelStationMonitoringObjectNode(this, stationMonitoringObject));
            }

            Items.Sort();
            Flagged = IsFlagged(entity);
        }

        /// <summary>
        /// Flagged when the object is null or not synced; a synced object is flagged only if any of
        /// its station children is flagged.
        /// </summary>
        public static bool IsFlagged(ITunnelMonitoringObject tunnelObject)
        {
            if (tunnelObject != null)
            {
                if (tunnelObject.IsSync)
                {
                    return tunnelObject.ChildrenObjects.OfType<IStationMonitoringObject>()
                        .Any(TunnelStationMonitoringObjectNode.IsFlagged);
                }
            }
            return true;
        }

        public override void OnEntityUpdated()
        {
            base.OnEntityUpdated();
            Flagged = IsFlagged(entity);
            this.Text = Wrapper?.Description ?? string.Empty;
            Parent.OnEntityUpdated();
        }

        public override void OnEntityDeleting()
        {
            base.OnEntityDeleting();
            Flagged = IsFlagged(entity);
            Parent.OnEntityDeleting();
        }
    }
}
