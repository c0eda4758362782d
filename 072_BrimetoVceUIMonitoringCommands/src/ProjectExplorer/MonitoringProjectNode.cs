/*
 * Builds the explorer's root node for a project's monitoring data. It holds the project's
 * monitoring project entity plus its monitoring points collection and monitoring objects
 * collection, all looked up through services resolved from the current explorer project. The node
 * is visible only while the monitoring project has no connect project id, and its flag summarizes
 * the sync state of the two collections. Populate adds at most one child node for each collection.
 * Entity added, updated and deleting notifications re-read or replace the collections and then
 * refresh text, visibility and flag, because the flag depends on the collections held at that
 * moment.
 */
#region Using namespaces
using System;
using System.Linq;
using Brimeto.Vce.Data.Monitoring;
using Brimeto.Vce.Data.Monitoring.Interfaces;
using Brimeto.Vce.Data.TunnelData;
using Brimeto.Vce.Services.Monitoring.Interfaces;
using Brimeto.Vce.UI.Controls;
using Brimeto.Vce.UI.ProjectExplorer2;

#endregion

namespace Brimeto.Vce.UI.MonitoringCommands.ProjectExplorer
{
    /// <summary>
    /// Root node whose entity is the project's monitoring project; the entity may be null when the
    /// service finds none, which Show and Flag both handle.
    /// </summary>
    [System.Runtime.InteropServices.Guid("E8E1F8B1-7BF9-431C-9E7F-13501ADF5BD7")]
    [RootNode(6)]
    public class MonitoringProjectNode : ItemBase<IMonitoringProject>
    {
        private IMonitoringPointsCollection _monitoringPointsCollection;
        private IMonitoringObjectsCollection _monitoringObjectsCollection;
        /// <summary>
        /// The services are kept so later notifications can look the collections up again against
        /// the current explorer project.
        /// </summary>
        private IMonitoringPointsCollectionService monitoringPointsCollectionService;
        private IMonitoringObjectsCollectionService monitoringObjectsCollectionService;

        public MonitoringProjectNode(IExplorerItem parent)
            : base(parent, ExplorerData.TheExplorer.Project.ResolveService<IMonitoringProjectService>().FindMonitoringProject(ExplorerData.TheExplorer.Project))
        {
            monitoringPointsCollectionService = ExplorerData.TheExplorer.Project
                .ResolveService<IMonitoringPointsCollectionService>();
            monitoringObjectsCollectionService = ExplorerData.TheExplorer.Project
                .ResolveService<IMonitoringObjectsCollectionService>();
            _monitoringPointsCollection =
                monitoringPointsCollectionService.Find(ExplorerData.TheExplorer.Project);
            _monitoringObjectsCollection =
                monitoringObjectsCollectionService.Find(ExplorerData.TheExplorer.Project);
            // Text falls back to an empty string when there is no wrapper or description.
            this.Text = Wrapper?.Description ?? string.Empty;
            this.Visible = Show;
            this.Flagged = Flag;
        }

        public override bool OnEntityAdded(Brimeto.Vce.Interfaces.SnapIn.ISnapIn addedEntity)
        {
            // Starts true, so an entity of another type on a node with no child items counts as
            // handled and skips the refresh below.
            bool handled = true;

            IMonitoringProject monitoringProject = addedEntity as IMonitoringProject;

            if ((monitoringProject != null))
            {
                this.entity = monitoringProject;
                this.Text = Wrapper?.Description ?? string.Empty;
                this.Visible = Show;
                this.Flagged = Flag;
            }
            else if (addedEntity is IMonitoringPointsCollection monitoringPointsCollection)
            {
                _monitoringPointsCollection = monitoringPointsCollection;
                // Populate adds a collection's node only if no node of that type exists, so a
                // repeated add does not duplicate it.
                this.Populate();
            }
            else if (addedEntity is IMonitoringObjectsCollection monitoringObjectsCollection)
            {
                _monitoringObjectsCollection = monitoringObjectsCollection;
                this.Populate();
            }
            else if (handled)
            {
                // handled ends up as the result of the last child only; earlier children's results
                // are overwritten.
                foreach (IExplorerItem item in base.Items)
                {
                    handled = item.OnEntityAdded(addedEntity);
                }
            }

            if (handled == false)
            {
                this.Text = Wrapper?.Description;
                this.Visible = Show;
                this.Flagged = Flag;
            }

            return handled;
        }

        public override void OnEntityUpdated()
        {
            base.OnEntityUpdated();
            // The collections are re-read before Flagged is set because Flag reads them.
            _monitoringPointsCollection = monitoringPointsCollectionService.Find(ExplorerData.TheExplorer.Project);
            _monitoringObjectsCollection = monitoringObjectsCollectionService.Find(ExplorerData.TheExplorer.Project);
            Text = Wrapper?.Description;
            Visible = Show;
            Flagged = Flag;
        }
        public override void OnEntityDeleting()
        {
            base.OnEntityDeleting();
            Visible = Show;
            Flagged = Flag;
            _monitoringObjectsCollection = monitoringObjectsCollectionService.Find(ExplorerData.TheExplorer.Project);
            _monitoringPointsCollection = monitoringPointsCollectionService.Find(ExplorerData.TheExplorer.Project);
        }

        public override bool HasChildren
        {
            // Only the points collection counts: a node with an objects collection but no point
            // members reports no children.
            get { return _monitoringPointsCollection?.BaseMonitoringPointsMembers.FirstOrDefault() != null; }
        }

        public override void Populate()
        {
            if (Show)
            {
                if ((_monitoringPointsCollection != null) && (!Items.OfType<MonitoringPointsCollectionNode>()
                        .Any()))
                {
                    Items.Add(new MonitoringPointsCollectionNode(this));
                }
            }

            if (Show)
            {
                if ((_monitoringObjectsCollection != null) && (!Items.OfType<MonitoringObjectsCollectionNode>()
                        .Any()))
                {
                    Items.Add(new MonitoringObjectsCollectionNode(this));
                }
            }
            this.Flagged = Flag;
        }

        /// <summary>
        /// True when the entity is null or its connect project id is null or empty; for example an
        /// id of "" shows the node, while any non-empty id hides it and Populate adds nothing.
        /// </summary>
        private bool Show =>
            string.IsNullOrEmpty(this.entity?.BrimetoConnectProjectId) == true;

        private bool Flag
        {
            get
            {
                // A missing entity flags the node, and an unsynced entity clears the flag. A
                // synced entity is flagged when either collection node type reports its collection
                // as flagged.
                if (this.entity != null)
                {
                    if (this.entity.IsSync)
                    {
                        return MonitoringPointsCollectionNode.IsFlagged(_monitoringPointsCollection) ||
                               MonitoringObjectsCollectionNode.IsFlagged(_monitoringObjectsCollection);
                    }
                    return false;
                }
                return true;
            }
        }
    }
}
