/*
 * Leaf explorer node for a single tunnel convergence monitoring point: it never has children,
 * shows the wrapper description, and is flagged exactly when the point is not synced. Update and
 * delete notifications are passed on to the parent so ancestor nodes recompute their own flags and
 * text.
 */
using Brimeto.Vce.Data.Monitoring;
using Brimeto.Vce.Interfaces.Monitoring.MonitoringPoint;
using Brimeto.Vce.UI.Controls;
using Brimeto.Vce.UI.ProjectExplorer2;

namespace Brimeto.Vce.UI.MonitoringCommands.ProjectExplorer
{
    public class TunnelConvergenceMonitoringPointNode : ItemBase<ITunnelConvergenceMonitoringPoint>
    {
        public TunnelConvergenceMonitoringPointNode(IExplorerItem parent, ITunnelConvergenceMonitoringPoint entity)
            : base(parent, entity)
        {
            this.Text = Wrapper?.Description;
            this.Flagged = Flag;
        }

        public override bool HasChildren => false;

        public override void OnEntityUpdated()
        {
            base.OnEntityUpdated();
            this.Flagged = Flag;
            this.Text = Wrapper?.Description;
            // Passing the update upward lets each ancestor refresh its flag from the changed sync
            // state.
            Parent.OnEntityUpdated();
        }

        public override void OnEntityDeleting()
        {
            base.OnEntityDeleting();
            Parent.OnEntityDeleting(); 
        }

        public override void Populate()
        {
        }

        private bool Flag
        {
            get
            {
                if (this.entity != null)
                {
                    // A null entity leaves the node unflagged.
                    return this.entity.IsSync == false;
                }

                return false;
            }
        }
    }
}
