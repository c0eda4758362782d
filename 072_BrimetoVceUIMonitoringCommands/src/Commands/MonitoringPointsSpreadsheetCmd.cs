/*
 * Defines a monitoring toolbar command that opens the monitoring points spreadsheet as a view
 * window in the main window. Its enabled state comes from the base class.
 */
using System.Runtime.InteropServices;
using Brimeto.Sdk.UI;
using Brimeto.Vce.UI.Interfaces;
using Brimeto.Vce.UI.MonitoringCommands.Views;
using Brimeto.Vce.UI.UIManager;

namespace Brimeto.Vce.UI.MonitoringCommands.Commands
{
    [Command]
    [Guid("C305DFB1-0816-4B71-8BDD-56EFE9A7E8B8")]
    public class MonitoringPointsSpreadsheetCmd : MonitoringDeliverabliesCommandBase, ICommandIconExtension
    {
        /// <summary>
        /// The key is a fixed literal, unlike the caption and name, which come from the string
        /// table.
        /// </summary>
        public override string Key
        {
            get
            {
                return "MonitoringPointsSpreadsheetCmdKey";
            }
        }


        public override string Caption
        {
            get
            {
                return StringTable.MonitoringPointsSpreadsheetCmd_Caption;
            }
        }


        public override string Category
        {
            get
            {
                return ToolCategoryStrings.Monitoring;
            }
        }


        public override string CommandName
        {
            get
            {
                return StringTable.MonitoringPointsSpreadsheetCmd_Name;
            }
        }

        /// <summary>
        /// Parameters are ignored.
        /// </summary>
        public override void Execute(params object[] Parameters)
        {
            // Does nothing when no project is open. Otherwise it asks the view manager for the
            // window identified by the GUID of the spreadsheet UI type.
            if (BrimetoOffice.TheOffice.CurrentProject != null)
            {
                ((IViewWindowManager)BrimetoOffice.TheOffice.MainWindow.AppViewManager).AddViewWindow(typeof(MonitoringPointsSpreadsheetCmdUi).GUID);
            }
        }
    }
}
