/*
 * Builds a report menu whose drop-down list shows six accuracy verification report entries while a
 * project is open. Each constructed instance subscribes to the toolbar's BeforeToolDropdown. On
 * each opening of the list tool, the handler clears and refills the items. Selecting items reaches
 * Execute, which runs each item's key as a command through the command processor. UpdateTool and
 * the dropdown handler both enable the command only when there is a current project.
 */
using Infragistics.Win.UltraWinToolbars;
using System;
using System.Runtime.InteropServices;
using Brimeto.Sdk.UI;
using Brimeto.Vce.UI.BaseCommands;
using Brimeto.Vce.UI.Interfaces;
using Brimeto.Vce.UI.UIManager;
using Brimeto.Sdk.UserInterfaces;
using Brimeto.Vce.Core.Components;
using System.Drawing;

namespace GARTEBEX.UI.Commands
{
    [CommandAttribute]
    [GuidAttribute("DF72F20E-4F50-42EF-ADC0-8BB40984CF9D")]
    public class AccuracyVerificationTestReports : CommandBase, ICommandIconExtension
    {
        /// <summary>
        /// Toolbar key of the popup and list tools; the dropdown handler matches this constant, not
        /// the overridable Key.
        /// </summary>
        const string CommandListTool = "AccuracyVerificationTestReports";

        /// <summary>
        /// Despite its name, it caps visible list items at 10, which is more than the six entries
        /// added.
        /// </summary>
        const int kMaxProjectNameLength = 10;

        public AccuracyVerificationTestReports()
        {
            // Only subscribes when the office is initialized.
            if (BrimetoOffice.Initialized)
                BrimetoOffice.TheOffice.MainWindow.AppToolbar.BeforeToolDropdown += new BeforeToolDropdownEventHandler(BeforeToolDropdownHandler);
        }

        public override string Key
        {
            get
            {
                return CommandListTool;
            }
        }

        public override string Caption { get { return StrongTypedStringTable.AccuracyVerificationTestReports_Caption; } }
        public override string CommandName { get { return StrongTypedStringTable.AccuracyVerificationTestReports_CommandName; } }
        public override string Category { get { return ToolCategoryStrings.Reports; } }

        public override IRasterBitmap ImageSmall { get { return GetCommandImage("AccuracyVerificationTEstReport") ; } }

        /// <summary>
        /// Disables the tool with no project open; enables it otherwise.
        /// </summary>
        public override void UpdateTool(
            ToolBase Tool, UIProject CurrentProject)
        {
            if (CurrentProject == null)
            {
                Tool.SharedProps.Enabled = false;
                return;
            }
            Tool.SharedProps.Enabled = true;
        }

        /// <summary>
        /// Items without a ListToolItem type are skipped, so an empty array or plain objects run
        /// nothing.
        /// </summary>
        public override void Execute(params Object[] Parameters)
        {
            foreach (Object o in Parameters)
            {
                ListToolItem item = o as ListToolItem;
                if (item == null)
                    continue;

                BrimetoOffice.TheOffice.CommandProcessor.ExecuteCommand(item.Key);
            }
        }

        private void BeforeToolDropdownHandler(object sender, BeforeToolDropdownEventArgs e)
        {
            // Every instance's handler sees every dropdown, so the others are filtered out by key.
            if (e.Tool.Key != CommandListTool)
                return;

            PopupMenuTool listTool = e.Tool as PopupMenuTool;
            if (listTool == null)
                return;

            ListTool tool = null;
            // The list is looked up separately on the toolbars manager under the same key, and it
            // is left alone when missing or not a ListTool.
            if (listTool.ToolbarsManager.Tools.Exists(CommandListTool))
            {
                tool = listTool.ToolbarsManager.Tools[CommandListTool] as ListTool;
            }
            if (tool == null)
                return;

            // Update items
            BrimetoOffice.TheOffice.MainWindow.AppToolbar.BeginUpdate();

            // Rebuilt from scratch on each opening, so no items pile up across drop-downs.
            tool.ListToolItems.Clear();
            tool.MaxItemsToDisplay = kMaxProjectNameLength;

            Project project = null;
            if (BrimetoOffice.TheOffice.CurrentProject != null)
            {
                project = BrimetoOffice.TheOffice.CurrentProject.VceCoreProject;
            }
            // Disabled first so that having no project leaves it disabled with an empty list.
            this.Tool.SharedProps.Enabled = false;
            if (project != null)
            {
                this.Tool.SharedProps.Enabled = true;

                // Item keys are the command keys Execute passes to the command processor; this
                // first one uses the virtual Key, so a subclass instance adds its own key here.
                tool.ListToolItems.Add(Key, StrongTypedStringTable.AccuracyVerificationTestReportEarthwork_Caption).Appearance.ForeColor = SystemColors.ControlText;
                tool.ListToolItems.Add("AccuracyVerificationTestReportPavement", StrongTypedStringTable.AccuracyVerificationTestReportPavement_Caption).Appearance.ForeColor = SystemColors.ControlText;
                tool.ListToolItems.Add("AccuracyVerificationTestReportMMSEarthwork", StrongTypedStringTable.AccuracyVerificationTestReportMMSEarthwork_Caption).Appearance.ForeColor = SystemColors.ControlText;
                tool.ListToolItems.Add("AccuracyVerificationTestReportMMSPavement", StrongTypedStringTable.AccuracyVerificationTestReportMMSPavement_Caption).Appearance.ForeColor = SystemColors.ControlText;
                tool.ListToolItems.Add("AccuracyVerificationTestReportResult", StrongTypedStringTable.AccuracyVerificationTestReportResult_Caption).Appearance.ForeColor = SystemColors.ControlText;
                tool.ListToolItems.Add("EarthworkResult", StrongTypedStringTable.AccuracyVerificationTestReportEarthworkResult_Caption).Appearance.ForeColor = SystemColors.ControlText;

            }

            // Update tools
            BrimetoOffice.TheOffice.MainWindow.AppToolbar.EndUpdate();
        }
    }
}
