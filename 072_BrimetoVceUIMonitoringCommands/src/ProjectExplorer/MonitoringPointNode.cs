/*
 * Shows a monitoring point as a leaf node in the explorer that is flagged while the point is not
 * synchronised. On update it recomputes the flag and text before notifying the parent, and on
 * delete it passes the notification upward.
 */
using Brimeto.Vce.Interfaces.Monitoring.MonitoringPoint;
using Brimeto.Vce.Interfaces.SnapIn;
using Brimeto.Vce.UI.Controls;
using Brimeto.Vce.UI.ProjectExplorer2;

namespace Brimeto.Vce.UI.MonitoringCommands.ProjectExplorer
{
    public class MonitoringPointNode : ItemBase<IMonitoringPoint>
    {
        /// <summary>Constructor</summary>
        /// <param name="parent">ItemBase</param>
        /// <param name="entity">IMonitoringPoint</param>
        public MonitoringPointNode(IExplorerItem parent, IMonitoringPoint entity)
            : base(parent, entity)
        {
            Text = Wrapper?.Description ?? string.Empty;
            Flagged = IsUnsynced;
        }

        public override bool HasChildren => false;

        public override void OnEntityUpdated()
        {
            base.OnEntityUpdated();
            Flagged = IsUnsynced;
            Text = Wrapper?.Description ?? string.Empty;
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

        /// <summary>
        /// False when there is no entity, so a node without a point is never flagged; otherwise
        /// true exactly when IsSync is false.
        /// </summary>
        private bool IsUnsynced => entity != null && entity.IsSync == false;
    }
}
