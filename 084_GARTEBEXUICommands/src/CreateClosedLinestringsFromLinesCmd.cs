/*
 * Provides an exclusive toolbar command that creates its view model and UI panel on the first
 * Execute and shows that panel on every Execute. The view model gets the current project's core
 * project, the construction settings read from it, a callback that closes the command through the
 * main window's command host, and a factory for wait cursors. Toolbar clicks go straight to the
 * panel. The tool is enabled whenever a project is open.
 */
using Infragistics.Win.UltraWinToolbars;
using System.Windows.Forms;
using System.Runtime.InteropServices;

using Brimeto.Vce.UI.Interfaces;
using Autofac;

using Brimeto.Sdk.UI;
using Brimeto.Sdk.UserInterfaces;
using Brimeto.Vce.Core.Components;
using Brimeto.Vce.UI.UIManager;
using Brimeto.Vce.UI.Controls;
using Brimeto.Vce.Utilities;
using ConstructionCommandsSettings = Brimeto.Vce.Data.Construction.Settings.ConstructionCommandsSettings;
using System;
using Brimeto.Vce.Utilities.Logging;
using Brimeto.Vce.Application;
using Brimeto.Sdk.Primitives;
using GARTEBEX.UI.Commands.TargetExtraction;
using Brimeto.Vce.License;

namespace GARTEBEX.UI.Commands
{
    [Brimeto.Vce.UI.Interfaces.Command]
    [Guid("C62CE103-EEA8-4F2B-B238-521B81E8687D")]
    public class CreateClosedLinestringsFromLinesCmd : CommandBaseJapan, ICommandIconExtension, ILicense
    {
        private CreateClosedLinestringsFromLinesCmdUI _ui;
        protected override string NamedDestination => "";
        public CreateClosedLinestringsFromLinesCmd()
        {
            IsExclusive = true;
        }

        public override string Key => "";

        public override string CommandName => StrongTypedStringTable.CreateClosedLinestringsFromLines_CommandName;

        public override string Caption => StrongTypedStringTable.CreateClosedLinestringsFromLines_Caption;

        public override string Category => ToolCategoryStrings.Line;

        /// <summary>
        /// Stays null until Execute has run once.
        /// </summary>
        public override ContainerControl CommandUI => _ui;

        public override IRasterBitmap ImageSmall => GetCommandImage("", false);

        public override void ToolClick(ToolClickEventArgs e)
        {
            // The panel built in Execute handles all tool clicks itself.
            _ui.ToolClick(e);
        }

        public override string HelpTopic => "";


        public override void UpdateTool(ToolBase Tool, UIProject CurrentProject)
        {
            Tool.SharedProps.Enabled = CurrentProject != null;
        }

        public override void Execute(params object[] Parameters)
        {
            // The view model and panel are built once and then reused, so later calls only show
            // the existing panel.
            if (_ui == null)
            {
                var coreProject = BrimetoOffice.TheOffice.CurrentProject.VceCoreProject;
                // The core project fills both the supporting and the settings role.
                var supportingProject = coreProject;
                var settingsProject = coreProject;
                var settings = ConstructionCommandsSettings.ProvideObject(coreProject);

                var viewModel = new CreateClosedLinestringsFromLinesViewModel(supportingProject,
                                                                              settingsProject,
                                                                              settings,
                                                                              CloseTheCommand,
                                                                              () => new PostWaitCursor());

                _ui = new CreateClosedLinestringsFromLinesCmdUI(this);
                _ui.BindTo(viewModel, BrimetoOffice.TheOffice.CurrentProject.VceCoreProject);
            }

            ShowCommand();
        }

        public override Feature[] LicenseCodes
        {
            get
            {
                // The command is licensed under this single feature.
                return new[] { Feature.ACCU_Scan_Support };
            }
        }

        private void CloseTheCommand()
        {
            BrimetoOffice.TheOffice.MainWindow.CommandHost.CloseCommand(this);
        }
    }
}
