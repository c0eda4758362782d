/*
 * Registers a File-category command whose Execute does nothing; its real work happens when the
 * application toolbar opens the export popup. The constructor attaches a BeforeToolDropdown
 * handler, but only if the office is already initialized when the command is constructed. Just
 * before the export popup drops down, the handler checks that the popup still holds its list
 * placeholder. If a core project is loaded and the trend-point export command's tool is
 * registered, it replaces that placeholder with the tool. The toolbar changes are wrapped in
 * BeginUpdate and EndUpdate.
 */
using System.Collections.Generic;
using System.IO;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Infragistics.Win.UltraWinToolbars;
using GARTEBEX.UI.Data;
using GARTEBEX.UI.Import;
using GARTEBEX.ViewModel.Converter;
using Brimeto.Sdk.UI;
using Brimeto.Vce.UI;
using Brimeto.Vce.UI.BaseCommands;
using Brimeto.Vce.UI.Interfaces;
using Brimeto.Vce.UI.UIManager;
using Brimeto.Vce.ViewModel.Interface;

namespace GARTEBEX.UI.Commands
{
    [Command]
    [Guid("281531D9-739A-48D5-AE68-5E59B89FC4F1")]
    public class ExportToOtherCAD : CommandBase, ICommandIconExtension
    {
        /// <summary>
        /// Returned as Key; it differs from the toolbar tool keys that the dropdown handler
        /// matches.
        /// </summary>
        const string CommandKey = "ExportToOtherCAD";

        public ExportToOtherCAD()
        {
            if(BrimetoOffice.Initialized)
            {
                // The handler is not detached anywhere in this class, so it stays subscribed for
                // as long as the toolbar raises the event.
                BrimetoOffice.TheOffice.MainWindow.AppToolbar.BeforeToolDropdown +=
                    AppToolbar_BeforeToolDropdown;
            }
        }
        public override string Key
        {
            get { return CommandKey; }
        }

        public override string Caption
        {
            get
            {
                return StrongTypedStringTable.ExportToOtherCAD_Caption;
            }
        }

        public override string CommandName
        {
            get
            {
                return StrongTypedStringTable.ExportToOtherCAD_CommandName;
            }
        }

        public override string Category
        {
            get { return ToolCategoryStrings.File; }
        }

        public override Brimeto.Sdk.UserInterfaces.IRasterBitmap ImageSmall
        {
            get { return GetCommandImage("ExportToOtherCAD.bmp"); }
        }

        public override void UpdateTool(ToolBase Tool, UIProject CurrentProject)
        {
            // The early return leaves the tool disabled whenever no project is open.
            if (CurrentProject == null)
            {
                Tool.SharedProps.Enabled = false;
                return;
            }
            Tool.SharedProps.Enabled = true;
        }

        /// <summary>
        /// execute this command.
        /// </summary>
        /// <param name="Parameters"></param>
        public override void Execute(params object[] Parameters)
        {
           
        }

        private void AppToolbar_BeforeToolDropdown(object sender, BeforeToolDropdownEventArgs e)
        {
            // Every popup on the application toolbar raises this event; only the export popup is
            // handled.
            if (e.Tool.Key != "ExportToOtherCAD.Tool")
                return;
            PopupMenuTool popMenuTool = e.Tool as PopupMenuTool;
            if (popMenuTool == null)
                return;
            // After the swap the popup no longer holds the placeholder, so later dropdowns return
            // here and the replacement happens at most once.
            if (!popMenuTool.Tools.Exists("ExportToOtherCAD.ListTool"))
                return;
            ListTool listTool = null;
            // If the manager has no tool under this key, or the tool is not a ListTool, nothing is
            // changed.
            if (popMenuTool.ToolbarsManager.Tools.Exists("ExportToOtherCAD.ListTool"))
                listTool = popMenuTool.ToolbarsManager.Tools["ExportToOtherCAD.ListTool"] as ListTool;
            if (listTool == null)
                return;

            // No return occurs between BeginUpdate and EndUpdate, so every path that does not
            // throw ends the batched update.
            BrimetoOffice.TheOffice.MainWindow.AppToolbar.BeginUpdate();
            Brimeto.Vce.Core.Components.Project vceCoreProject = null;
            if (BrimetoOffice.TheOffice.CurrentProject != null)
                vceCoreProject = BrimetoOffice.TheOffice.CurrentProject.VceCoreProject;


            // Enabling depends on the core project, not only on CurrentProject, so a project
            // without a core project greys out the popup.
            e.Tool.SharedProps.Enabled = (vceCoreProject != null);
            if (vceCoreProject != null)
            {
                IUiCommand theCommand =
                    BrimetoOffice.TheOffice.CommandProcessor.CreateCommand(StrongTypedStringTable
                                                                              .ExportToTrendPoint_CommandName);
                // If the command's tool is not registered, the placeholder stays and the check
                // repeats on the next dropdown.
                if (popMenuTool.ToolbarsManager.Tools.Exists(theCommand.Key))
                {
                    popMenuTool.Tools.Remove(listTool);
                    popMenuTool.Tools.AddTool(theCommand.Key);
                }
            }
            BrimetoOffice.TheOffice.MainWindow.AppToolbar.EndUpdate();
        }

    }
}
