/*
 * Registers a licensed, exclusive command that creates section lines from a point cloud by pairing
 * a CreateCrossSectionsFromPointCloudViewModel with its panel. The analytics reporter injected
 * into the constructor is handed to that view model. The view model is built on the first Execute
 * from the current project's core project and its construction command settings. It also receives
 * two callbacks, one that closes this command in the main window's command host and one that
 * supplies a wait cursor. The panel is bound once and reused on later executions, and the tool is
 * enabled only while a project is open.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Brimeto.Sdk.Interfaces.Analytics;
using Brimeto.Sdk.UI;
using Brimeto.Sdk.UserInterfaces;
using Brimeto.Vce.Data.Construction.Settings;
using Brimeto.Vce.Interfaces.Client;
using Brimeto.Vce.License;
using Brimeto.Vce.UI.Controls;
using Brimeto.Vce.UI.ConstructionCommands;
using Brimeto.Vce.UI.Interfaces;
using Brimeto.Vce.UI.UIManager;
using Brimeto.Vce.ViewModel.Construction.CommandViewModels;
using Brimeto.Vce.ViewModel.Interfaces;
using Infragistics.Win.UltraWinToolbars;
using GARTEBEX.Support;

namespace GARTEBEX.UI.Commands
{
    [Vce.UI.Interfaces.Command]
    [Guid("2390D292-5817-4E6B-8DE9-66293E43EE92")]
    public class CreatePointCloudSectionLinesCmd : CommandBaseJapan, ICommandIconExtension, Vce.License.ILicense
    {
        private readonly IAnalyticsReporter analytics;

        public CreatePointCloudSectionLinesCmd(IAnalyticsReporter analyticsReporter)
        {
            // Rejects a null reporter at construction, because the view model built later receives
            // it unchanged.
            if (analyticsReporter == null)
            {
                throw new ArgumentNullException("");
            }
            analytics = analyticsReporter;

            IsExclusive = true;
        }

        protected override string NamedDestination => "";

        public override string Key => "";

        public override string CommandName => StrongTypedStringTable.CreatePointCloudSectionLines_CommandName;

        public override string Caption => StrongTypedStringTable.CreatePointCloudSectionLines_Caption;

        public override string Category => ToolCategoryStrings.Line;

        private CreateCrossSectionsFromPointCloudCmdUI cmdUI;

        public override ContainerControl CommandUI
        {
            get
            {
                return cmdUI;
            }
        }

        public override IRasterBitmap ImageSmall => GetCommandImage("");

        public override void ToolClick(ToolClickEventArgs e)
        {
            cmdUI.ToolClick(e);
        }

        public override string HelpTopic => "";

        public override void UpdateTool(ToolBase Tool, UIProject CurrentProject)
        {
            Tool.SharedProps.Enabled = (CurrentProject != null);
        }

        public override void Execute(params object[] Parameters)
        {
            if (cmdUI == null)
            {
                // Read only on the first Execute, so the view model and binding stay tied to the
                // project that was current then, even if the current project changes later.
                var internalProject = BrimetoOffice.TheOffice.CurrentProject.VceCoreProject;
                var viewModel = new CreateCrossSectionsFromPointCloudViewModel(analytics, internalProject, internalProject,
                    ConstructionCommandsSettings.ProvideObject((IProject)internalProject),
                    () =>
                    {
                        // Lets the view model end the command itself by closing it in the command
                        // host.
                        BrimetoOffice.TheOffice.MainWindow.CommandHost.CloseCommand(this);
                    },
                    () => new PostWaitCursor());

                // The panel is created and bound inside the null check, so BindTo runs only once
                // per command instance.
                cmdUI = new CreateCrossSectionsFromPointCloudCmdUI((ICommand)this);
                cmdUI.HighlightTrianglesAvailable = true;
                cmdUI.BindTo(viewModel,
                          BrimetoOffice.TheOffice.CurrentProject.VceCoreProject);
            }

            ShowCommand();
        }

        public override Feature[] LicenseCodes
        {
            get
            {
                Feature[] result = new Feature[1];
                result[0] = Feature.ID_JVI_GARTEBEX;
                return result;
            }
        }
    }
}
