/*
 * Enables a monitoring tool only when a project is open and its monitoring project has a non-empty
 * cloud project id.
 */
using Infragistics.Win.UltraWinToolbars;
using Brimeto.Vce.Data.Monitoring.Interfaces;
using Brimeto.Vce.UI.UIManager;

namespace Brimeto.Vce.UI.MonitoringCommands.Commands
{
    public abstract class MonitoringDeliverabliesCommandBase : MonitoringCommandBase
    {
        /// <summary>
        /// Static, so all derived commands share it; it is resolved once from the first open
        /// project and then reused for later projects.
        /// </summary>
        protected static IMonitoringProjectService m_MonitoringProjectService;

        public override void UpdateTool(ToolBase Tool, UIProject CurrentProject)
        {
            if (CurrentProject != null && m_MonitoringProjectService == null)
            {
                m_MonitoringProjectService = CurrentProject.VceCoreProject.ResolveService<IMonitoringProjectService>();
            }
            // Any null along the chain disables the tool instead of throwing.
            Tool.SharedProps.Enabled = CurrentProject != null && !string.IsNullOrEmpty(m_MonitoringProjectService?.FindMonitoringProject(CurrentProject.VceCoreProject)?.BrimetoConnectProjectId);
        }
    }
}
