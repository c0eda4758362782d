/*
 * Provides a toolbar command for converting survey stations to scan stations, backed by a lazily
 * created UI control. The constructor requires an analytics reporter and marks the command
 * exclusive. UpdateTool enables the tool only when a project is open and scanning workflows are
 * enabled for its core project. Execute builds the control on first run, passing this command and
 * the reporter, reuses it afterwards, then calls ShowCommand.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using Infragistics.Win.UltraWinToolbars;
using Brimeto.Sdk.Interfaces.Analytics;
using Brimeto.Vce.Data.Scanning;
using Brimeto.Vce.Interfaces.Client;
using Brimeto.Vce.License;
using Brimeto.Vce.UI.BaseCommands;
using Brimeto.Vce.UI.Interfaces;
using Brimeto.Vce.UI.UIManager;

namespace Brimeto.Vce.UI.ScanningCommands
{
    [CommandAttribute]
    [Guid("74451787-86D3-476C-906C-F50B2DA110C6")]
    public class ConvertToScanStationCmd : CommandBase, ILicense, Brimeto.Sdk.UI.ICommandIconExtension
    {
        private readonly IAnalyticsReporter _analyticsReporter;

        /// <summary>
        /// Stays null until the first Execute, so CommandUI returns null before that.
        /// </summary>
        private ConvertToScanStationCmdUI _convertToScanStationCmdUi;

        public ConvertToScanStationCmd(IAnalyticsReporter analyticsReporter)
        {
            // Rejecting a null reporter here makes the failure happen at construction rather than
            // later inside Execute.
            if (analyticsReporter == null)
            {
                throw new ArgumentNullException(nameof(analyticsReporter));
            }

            this._analyticsReporter = analyticsReporter;
            this.IsExclusive = true;
        }

        public override void UpdateTool(ToolBase Tool, UIProject CurrentProject)
        {
            if (CurrentProject != null)
            {
                Tool.SharedProps.Enabled = ScanningWorkflows.Enabled(CurrentProject.VceCoreProject);
            }
            else
            {
                Tool.SharedProps.Enabled = false;
            }
        }

        public override string Key => GetKey();

        /// <summary>
        /// Being static, the key is available without an instance, and Key delegates here so both
        /// always return the same string.
        /// </summary>
        internal static string GetKey()
        {
            return "OBLEREX.ConvertToScanStation";
        }

        public override string Caption => StrongTypedStringTable.ConvertToScanStation_Caption;

        public override string Category => Sdk.UI.ToolCategoryStrings.Survey;
        public override string CommandName => StrongTypedStringTable.ConvertToScanStation_CommandName;

        public override string HelpTopic => "Converting_Survey_Stations_to_Scan_Stations_T";

        public override Sdk.UserInterfaces.IRasterBitmap ImageSmall => GetCommandImage("Scanning.Resources.ConvertToScanStation.ico", true);
        public override Feature[] LicenseCodes => new[] { Feature.ScanningModule };

        public override System.Windows.Forms.ContainerControl CommandUI => _convertToScanStationCmdUi;

        public override void Execute(params object[] Parameters)
        {
            // Later executions reuse this same control instead of building a new one.
            if (_convertToScanStationCmdUi == null)
            {
                _convertToScanStationCmdUi = new ConvertToScanStationCmdUI(this, _analyticsReporter);
            }

            ShowCommand();
        }
    }
}
