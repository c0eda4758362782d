using Infragistics.Win.UltraWinToolbars;
using Brimeto.Sdk.UI;
using Brimeto.Sdk.UserInterfaces;
using Brimeto.Vce.Core.Components;
using Brimeto.Vce.Interfaces.Client;
using Brimeto.Vce.ReportEngine;
using Brimeto.Vce.UI.BaseCommands;
using Brimeto.Vce.UI.Interfaces;
using Brimeto.Vce.UI.MobileMappingCommands.MxdbCommands;
using Brimeto.Vce.UI.Reports.MobileMappingReports;
using Brimeto.Vce.UI.UIManager;

namespace Brimeto.Vce.UI.MobileMappingCommands.MxdbCommands
{
    /// <summary>
    /// This class implements a command that is creates and
    /// displays a predefined report.
    /// </summary>
    [Command]
    [System.Runtime.InteropServices.Guid("CB1F7A31-344A-44DB-AF72-332FE8D11F42")]
    // ReSharper disable once InconsistentNaming
    public class RunMobileMappingReportCmd : CommandBase,
        ICommandIconExtension
    {
        private static Project CurrentProject => BrimetoOffice.TheOffice?.CurrentProject?.VceCoreProject;

        /// <summary>
        /// Gets the command key.
        /// </summary>
        /// <value>The command key</value>
        public override string Key => SnapInGuid.MobileMapping_Reports_RunMobileMappingReportCommand;

        /// <summary>
        /// Gets the command caption.
        /// </summary>
        /// <value>The command caption</value>
        public override string Caption => StrongTable.RunMobileMappingReport_Caption;

        /// <summary>
        /// Gets the command category.
        /// </summary>
        /// <value>The command category.</value>
        public override string Category => ToolCategoryStrings.Reports;

        /// <summary>
        /// Gets the command name.
        /// </summary>
        /// <value>The command name.</value>
        public override string CommandName => StrongTable.RunMobileMappingReport_CommandName;

        /// <summary>
        /// Gets value indicating if command is hidden.
        /// </summary>
        public override bool Hidden => false;

        /// <summary>
        /// Gets a small Image that is used to show the command on a tool bar.
        /// </summary>
        public override IRasterBitmap ImageSmall => this.GetCommandImage(null, false);

        #region ICommandHelp Members

        /// <summary>
        /// Gets help topic
        /// </summary>
        public override string HelpTopic => StrongTable.RunMobileMappingReport_HelpTopic;

        #endregion

        /// <summary>
        /// Executes the command.
        /// </summary>
        /// <param name="Parameters">The parameters.</param>
        public override void Execute(params object[] Parameters)
        {
            if (ReportManager.CreateReport(typeof(MobileMappingReport).GUID, CurrentProject) is MobileMappingReport report)
            {
                BrimetoOffice.TheOffice.CommandProcessor.ExecuteCommand(SnapInGuid.MobileMapping_Reports_QuickReportCommand, false, report);
            }
        }

        /// <summary>
        /// Updates the state of the command.
        /// </summary>
        /// <param name="Tool">The tool.</param>
        /// <param name="CurrentProject">The current project.</param>
        public override void UpdateTool(ToolBase Tool, UIProject CurrentProject)
        {
            // Currently not used
        }
    }
}
