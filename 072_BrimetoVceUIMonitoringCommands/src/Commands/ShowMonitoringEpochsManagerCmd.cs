/*
 * Defines a monitoring command that opens the epochs manager view window. The hard-coded GUID
 * matches the Guid attribute of ShowMonitoringEpochsManagerCmdViewUI, so changing one means
 * changing the other.
 */
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Brimeto.Sdk.UI;
using Brimeto.Vce.UI.Interfaces;
using Brimeto.Vce.UI.UIManager;

namespace Brimeto.Vce.UI.MonitoringCommands.Commands
{
    [Command]
    [Guid("EA54D118-C2EC-4986-B100-71E9C6472F26")]
    public class ShowMonitoringEpochsManagerCmd : MonitoringDeliverabliesCommandBase, ICommandIconExtension
    {
        public override string Key => "ShowMonitoringEpochsMangerId";

        public override string Caption => StringTable.ShowMonitoringEpochsManagerCmd_Caption;

        public override string Category => ToolCategoryStrings.Monitoring;

        public override string CommandName => StringTable.ShowMonitoringEpochsManagerCmd_Name;

        public override ContainerControl CommandUI { get; protected set; }

        /// <summary>
        /// Replaces the monitoring help topic inherited from the base class with a topic in a
        /// different help file.
        /// </summary>
        public override string HelpTopic => "ConstructionCommandsHelp.chm::/UserCommandBase.htm";

        /// <summary>
        /// Opens the view without checking for a current project here.
        /// </summary>
        public override void Execute(params object[] Parameters)
        {
            ((IViewWindowManager)BrimetoOffice.TheOffice.MainWindow.AppViewManager).AddViewWindow(new System.Guid("2876BF68-6E3C-4371-BEFC-4EC07A2A2DD0"));
        }
    }    
}
