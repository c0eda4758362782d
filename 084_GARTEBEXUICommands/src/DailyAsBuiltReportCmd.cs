/*
 * Registers a licensed, exclusive command that opens the daily as-built excavation report panel
 * and offers an extra toolbar button leading to the related as-built report command. The
 * constructor checks the injected analytics reporter and, through InitializeIcons, builds that
 * button only if the related command is found in the command list. The first Execute builds a
 * DailyAsBuiltReportViewModel from the cleaned caption, a close callback, two client-support
 * services and the reporter. It then wraps the user control as the command UI and shows it, while
 * later runs only bring the existing panel to the top. ToolClick reacts only to the extra button.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinToolbars;
using GARTEBEX.UI.Reports;
using GARTEBEX.UI.Commands.Views;
using GARTEBEX.ViewModel.ViewModels;
using Brimeto.Sdk.Interfaces.Analytics;
using Brimeto.Sdk.UI;
using Brimeto.Sdk.UserInterfaces;
using Brimeto.Vce.Core;
using Brimeto.Vce.GraphicsEngine.Extensions;
using Brimeto.Vce.License;
using Brimeto.Vce.UI.Interfaces;
using Brimeto.Vce.UI.UIManager;
using Brimeto.Vce.UI.Wpf.Extensions;
using GARTEBEX.ViewModel.Interfaces;

namespace GARTEBEX.UI.Commands
{
    [Vce.UI.Interfaces.Command]
    [Guid("C711EC0D-0534-4A1E-87A1-C3D6FDDD9C71")]
    internal class DailyAsBuiltReportCmd : CommandBaseJapan, ILicense, ICommandIconExtension
    {
        public override string Key => "";

        /// <see cref="ICommand.NamedDestination"/>
        protected override string NamedDestination => "Summary_Tasks";

        public override string Caption => StrongTypedStringTable.DailyAsBuiltReport_CommandCaption;

        public override string Category => ToolCategoryStrings.Surface;

        /// <see cref="ICommand.CommandName"/>
        public override string CommandName => StrongTypedStringTable.DailyAsBuiltReport_CommandName;

        public override ContainerControl CommandUI
        {
            get
            {
                return this.control;
            }
        }
        public override IRasterBitmap ImageSmall => GetImage(BrimetoOffice.TheOffice.ToolsManager.IconSetName, IconSize.Size16);

        public override string HelpTopic => "Daily_AsBuilt_Excavation_Report";
        /// <summary>
        /// Passed to the view model as its close action, so the view model can close this command
        /// in the command host.
        /// </summary>
        private void CleanupVM()
        {
            BrimetoOffice.TheOffice.MainWindow.CommandHost.CloseCommand(this);
        }

        private readonly IAnalyticsReporter analytics;
        public override Feature[] LicenseCodes
        {
            get
            {
                Feature[] result = new Feature[1];
                result[0] = Feature.ID_JVI_GARTEBEX;
                return result;
            }
        }

        public DailyAsBuiltReportCmd(IAnalyticsReporter analyticsReporter)
        {
            if (analyticsReporter == null)
            {
                throw new ArgumentNullException("");
            }
            this.analytics = analyticsReporter;
            // Runs in the constructor, so whether the extra button exists is decided before any
            // Execute; if the related command is not in the command list at that moment, no button
            // is made.
            this.InitializeIcons();
            this.IsExclusive = true;
        }


        public override void Execute(params object[] Parameters)
        {
            if (control == null)
            {
                // Both services are fetched with as-casts, so a missing or differently typed
                // service reaches the view model as null rather than throwing.
                var viewModel = new DailyAsBuiltReportViewModel(this.CleanCaption(),
                                                                new System.Action(CleanupVM),
                                                                Server.TheServer.ServiceProvider.GetService(typeof(IClientSupport)) as IClientSupport,
                                                                Server.TheServer.ServiceProvider.GetService(typeof(INTJVClientSupport)) as INTJVClientSupport,
                                                                analytics);
                // The control field doubles as the marker that the panel already exists, which
                // selects between the show and bring-to-top branches.
                control = new DailyAsBuiltReportUserControl(viewModel)
                                .ToCommandUI(this, viewModel);
                BrimetoOffice.TheOffice.MainWindow.CommandHost.ShowCommand(this);
            }
            else
            {
                // Panel already built: no new view model is made, and the existing one is only
                // raised.
                BrimetoOffice.TheOffice.MainWindow.CommandHost.BringCommandToTop(this);
            }
        }


        public override void UpdateTool(ToolBase Tool, UIProject CurrentProject)
        {
            Tool.SharedProps.Enabled = CurrentProject != null;
        }
        private ButtonTool tbRelatedReport;

        public override void ToolClick(ToolClickEventArgs e)
        {
            // When no button was created, the null-conditional yields null and string.Equals then
            // matches only a tool whose key is also null.
            if (string.Equals(e.Tool.Key, this.tbRelatedReport?.Key))
            {
                // Runs the related report command by name, passing false and the GUID of the
                // DailyAsBuiltReport type as its arguments.
                BrimetoOffice.TheOffice.CommandProcessor.ExecuteCommand("CommandDisplayRelatedAsBuiltReportJVI11448",
                                                                        false,
                                                                        typeof(GARTEBEX.UI.Reports.DailyAsBuiltReport).GUID);
            }
        }
        private ContainerControl control;

        /// <summary>
        /// アイコン初期化処理
        /// </summary>
        private void InitializeIcons()
        {
            // パレット取得
            ICommand pallet = BrimetoOffice.TheOffice.CommandProcessor.CommandList[BrimetoOffice.Common.CommandNames.RelatedAsBuiltReport] as ICommand;

            // If the related command is absent or is not an ICommand, the as-cast yields null and
            // InternalTools is left unset.
            if (pallet != null)
            {
                // The button key is this command's Key followed by "Tool", which is the value
                // ToolClick compares against.
                this.tbRelatedReport = new ButtonTool(this.Key + "Tool");
                // The icon and caption are copied from the related command, so the button matches
                // that command's appearance.
                this.tbRelatedReport.SharedProps.AppearancesSmall.Appearance.Image = pallet.ImageSmall.ToBitmap(false);
                this.tbRelatedReport.SharedProps.Caption = pallet.CleanCaption();
                this.InternalTools = new ToolBase[] { this.tbRelatedReport };
            }
        }
    }
}
