/*
 * Shows a monitoring point base as a leaf node in the explorer, with text taken from the wrapper
 * description. Update and delete notifications run the base handling first and are then passed up
 * to the parent.
 */
using Brimeto.Vce.Interfaces.Monitoring.MonitoringPoint;
using Brimeto.Vce.Interfaces.SnapIn;
using Brimeto.Vce.UI.Controls;
using Brimeto.Vce.UI.ProjectExplorer2;

namespace Brimeto.Vce.UI.MonitoringCommands.ProjectExplorer
{
    public class MonitoringPointBaseNode : ItemBase<IMonitoringPointBase>
    {
        public MonitoringPointBaseNode(IExplorerItem parent, IMonitoringPointBase entity)
            : base(parent, entity) =>
            Text = Wrapper?.Description;

        public override bool HasChildren => false;

        public override void OnEntityUpdated()
        {
            base.OnEntityUpdated();
            Text = Wrapper?.Description;
            // Forwarding lets the parent, such as a points collection node, recompute its own flag
            // from the updated state.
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
    }
}
