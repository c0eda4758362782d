/*
 * Signs the user in, then shows a modal window for picking a monitoring project, owned by the main
 * application window. If sign-in returns Guid.Empty, the command stops before any window is built.
 * The view model gets two callbacks. Each one records OK or Canceled in commandResult and closes
 * the window, which lets ShowDialog return. After Execute, the caller reads that value through the
 * IPreProcessCommand Result property.
 */
using System;
using System.Runtime.InteropServices;
using Brimeto.Sdk.UI;
using Brimeto.Sdk.UserInterfaces;
using Brimeto.Vce.GraphicsEngine.Extensions;
using Brimeto.Vce.UI.Controls.Extensions;
using Brimeto.Vce.UI.Interfaces;
using Brimeto.Vce.UI.UIManager;
using Brimeto.Vce.UI.Services;
using System.Windows.Interop;
using Brimeto.Vce.Monitoring.ViewModel;
using System.Windows.Forms;
using Brimeto.Vce.UI.MonitoringCommands.Views;
using Microsoft.Extensions.Logging;
using Brimeto.Vce.Services.BrimetoConnect;
using Brimeto.Vce.Services.Monitoring.Interfaces;

namespace Brimeto.Vce.UI.MonitoringCommands.Commands
{
    /// <summary>
    /// Command to assign a monitoring project for the epochs importer.
    /// </summary>
    [Guid("BEEF0AF7-85F7-4BB2-902C-D4B98D2E6416")]
    [Command]
    public class AssignMonitoringProjectForEpochsImporterCmd : MonitoringCommandBase,
        IPreProcessCommand
    {
        private readonly ILoggerFactory loggerFactory;

        private readonly IBrimetoConnectService brimetoConnectService;

        private readonly IClientSupport clientSupport;
        private readonly IMonitoringService monitoringService;

        /// <summary>
        /// Written only by the view model callbacks and read through Result. Until a callback runs,
        /// it holds the default eCommandResult value.
        /// </summary>
        private eCommandResult commandResult;

        public AssignMonitoringProjectForEpochsImporterCmd(ILoggerFactory loggerFactory,
            IBrimetoConnectService brimetoConnectService,
            IClientSupport clientSupport,
            IMonitoringService monitoringService)
        {
            // Only the logger factory is checked for null. The other services are stored as given
            // and handed to the view model in Execute.
            if (loggerFactory == null)
                throw new ArgumentNullException(nameof(loggerFactory));

            this.loggerFactory = loggerFactory;
            this.brimetoConnectService = brimetoConnectService;
            this.clientSupport = clientSupport;
            this.monitoringService = monitoringService;
        }

        /// <summary>
        /// Key and CommandName return the same string.
        /// </summary>
        public override string Key => "AssignMonitoringProjectForImporterCmd";

        public override string Caption => StringTable.AssignMonitoringProjectCmd_Caption;

        /// <summary>
        /// Hidden category, matching Hidden returning true, so the command is invoked by other code
        /// rather than picked from the main menu.
        /// </summary>
        public override string Category => ToolCategoryStrings.Hidden;

        /// <summary>
        /// Do not show in the Main menu.
        /// </summary>
        public override bool Hidden => true;

        /// <summary>
        /// Image for the menu; shown in PE.
        /// </summary>
        public override IRasterBitmap ImageSmall => DoGetImageSmall();

        public override string CommandName => "AssignMonitoringProjectForImporterCmd";

        // Object representing the User Interface
        private ContainerControl commandUI;

        public override ContainerControl CommandUI
        {
            get { return commandUI; }
            protected set { commandUI = value; }
        }

        /// <summary>
        /// All processing actions are defined in this method.
        /// </summary>
        /// <param name="Params"></param>
        public override void Execute(params object[] Params)
        {
            // No error trapping here; it's done by higher level commands
            Guid result = ExternalServiceProfileManager.SignIn(BrimetoOffice.TheOffice.MainWindow.Form, brimetoConnectService, false, false, false, false, null);
            // An empty Guid means sign-in produced no profile. The command returns without showing
            // the window, so commandResult keeps its previous value.
            if (Guid.Empty.Equals(result)) return;

            AssignMonitoringProjectForEpochImporter monitoringForm = new AssignMonitoringProjectForEpochImporter();

            // The first action records OK and the second records Canceled. Both close the form,
            // which ends the modal ShowDialog call below.
            AssignMonitoringProjectForImporterViewModel vm = new AssignMonitoringProjectForImporterViewModel(this.brimetoConnectService,
                                                                                                              this.monitoringService,
                                        clientSupport,
                                        new System.Action(() => 
                                                              { commandResult = eCommandResult.OK;
                                                                monitoringForm.Close();
                                                              }), 
                                        new System.Action(() => 
                                                              { commandResult = eCommandResult.Canceled;
                                                                monitoringForm.Close();
                                                              }) );

            // The view model is attached before the window is shown, so its bindings are in place
            // at first display.
            monitoringForm.ViewModel = vm;

            try
            {
                // EnsureHandle creates the native window handle without showing the window. Owner
                // needs that handle so the dialog can be tied to the main window's handle before
                // ShowDialog.
                WindowInteropHelper helper = new WindowInteropHelper(monitoringForm);
                helper.EnsureHandle();
                helper.Owner = BrimetoOffice.TheOffice.MainWindow.Form.Handle;

                // Blocks until the window closes. If it closes without either callback,
                // commandResult is left unchanged.
                monitoringForm.ShowDialog();

                monitoringForm.Icon = ImageSmall.ToBitmap(false).ToImageSource();
                
                ((IHaveAHelpTopic)BrimetoOffice.TheOffice.MainWindow).SetHelpTopic(HelpTopic);
            }
            finally
            {
                ((IHaveAHelpTopic)BrimetoOffice.TheOffice.MainWindow).ResetHelpTopic();
            }
        }

        public override void UpdateTool(Infragistics.Win.UltraWinToolbars.ToolBase Tool, UIProject CurrentProject)
        {
            // Enabled only while a project is open. A null CurrentProject disables the tool.
            Tool.SharedProps.Enabled = CurrentProject != null;
        }

        #region IPreProcessCommand

        /// <summary>
        /// Nothing to prepare. The init object is ignored.
        /// </summary>
        public void Initialize(object initObject)
		{}

        /// <summary>
        /// Returns whichever of OK or Canceled the last callback stored.
        /// </summary>
        public eCommandResult Result { get => commandResult; }

        #endregion
    }
}
