/*
 * Defines a monitoring command that opens the monitoring point chart view window, found by a
 * hard-coded GUID. Its enabled state comes from the base class's project check.
 */
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Brimeto.Sdk.UI;
using Brimeto.Vce.UI.Interfaces;
using Brimeto.Vce.UI.UIManager;

namespace Brimeto.Vce.UI.MonitoringCommands.Commands
{
    [Command]
    [Guid("526DEA72-5B56-4AF9-86AF-EECA3B4900BD")]
    public class ShowMonitoringPointChartCmd : MonitoringDeliverabliesCommandBase, ICommandIconExtension
    {
        public override string Key => "ShowMonitoringPointChartCmdMangerId";

        public override string Caption => StringTable.ShowMonitoringPointChartCmd_Caption;

        public override string Category => ToolCategoryStrings.Monitoring;

        public override string CommandName => StringTable.ShowMonitoringPointChartCmd_Name;

        public override ContainerControl CommandUI { get; protected set; }

        /// <summary>
        /// Parameters are ignored, and the view is added without checking for a current project
        /// here.
        /// </summary>
        public override void Execute(params object[] Parameters)
        {
            ((IViewWindowManager)BrimetoOffice.TheOffice.MainWindow.AppViewManager).AddViewWindow(new System.Guid("FB56146E-3708-433B-873A-7D65E11AE50A"));
        }

    }
}
