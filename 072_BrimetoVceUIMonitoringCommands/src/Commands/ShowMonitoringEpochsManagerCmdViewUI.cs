/*
 * Hosts the monitoring epochs manager: a WPF browser view inside a WinForms view window, backed by
 * a view model built from the current project's services. Construction resolves those services,
 * stops early if the monitoring project is not synchronized, starts loading the view model in the
 * background, and then builds the hosted control. Messages from the page become monitoring events
 * that are handled on the WPF dispatcher.
 */
using System;
using System.Drawing;
using System.Reactive.Linq;
using System.Runtime.InteropServices;
using System.Threading.Tasks;
using System.Windows.Forms;
using System.Windows.Forms.Integration;
using Brimeto.Sdk.UI;
using Brimeto.Vce.Data.Monitoring;
using Brimeto.Vce.Data.Monitoring.Interfaces;
using Brimeto.Vce.Interfaces.Client;
using Brimeto.Vce.Monitoring.ViewModel;
using Brimeto.Vce.Services.Monitoring.DTO;
using Brimeto.Vce.Services.Monitoring.Interfaces;
using Brimeto.Vce.UI.Interfaces;
using Brimeto.Vce.UI.UIManager;
using Brimeto.Vce.UI.Wpf.Controls;
using Brimeto.Vce.UI.Wpf.Views;

namespace Brimeto.Vce.UI.MonitoringCommands.Commands
{

    [ViewWindow(true)]
    [Guid("2876BF68-6E3C-4371-BEFC-4EC07A2A2DD0")]
    public class ShowMonitoringEpochsManagerCmdViewUI : ViewWindowBase, IViewPlacementControl
    {
        private ShowFileOrUrlCmdUi _chromiumView;

        private ElementHost _elementHost;

        private IProject _currentProject;

        private ShowMonitoringEpochsManagerCmdViewModel _viewModel;

        private IClientSupport _support;

        public bool AutoSizeWhenFloated => false;

        public bool AllowDuplicateWindowTitles => false;

        public ShowMonitoringEpochsManagerCmdViewUI()
        {
            InitializeComponent();
        }

        /// <summary>
        /// If the project is still not synchronized after the deactivate command, this returns
        /// before the browser view and layout are created, so the window stays empty and nothing
        /// loads.
        /// </summary>
        private void InitializeComponent()
        {
            _elementHost = new ElementHost();
            _currentProject = BrimetoOffice.TheOffice.CurrentProject.VceCoreProject;

            var mapService = _currentProject.ResolveService<IGlobalSelection>();
            var pointsCollectionService = _currentProject.ResolveService<IMonitoringPointsCollectionService>();
            var monitoringService = (_currentProject).ResolveService<IMonitoringService>();
            var monitoringProjectService = (_currentProject).ResolveService<IMonitoringProjectService>();
            var monitoringCloudClient = (_currentProject).ResolveService<IMonitoringCloudClient>();
            var uiCommandProcessor = _currentProject.ResolveService<IUiCommandProcessor>();
            _support = _currentProject.ResolveService<IClientSupport>();
            var versionCompatibilityValidator = _currentProject.ResolveService<IMonitoringVersionCompatibilityValidator>();
            _viewModel = new ShowMonitoringEpochsManagerCmdViewModel(_support, monitoringCloudClient, monitoringProjectService, uiCommandProcessor, pointsCollectionService, monitoringService, mapService, versionCompatibilityValidator);

            IMonitoringProject currentMonitoringProject = monitoringProjectService.FindMonitoringProject(_support.InputSettings.AssumedProject);
            if (!currentMonitoringProject.IsSync)
            {
                uiCommandProcessor.ExecuteCommand("Command_DeactivateCommandID", new object[0]);
                if (!currentMonitoringProject.IsSync)
                {
                    return;
                }
            }
            Task.Run(LoadTabAsync);

            _chromiumView = new ShowFileOrUrlCmdUi(_viewModel, MessageReceivedCallback);
            
            this._elementHost.Child = _chromiumView;

            base.SuspendLayout();
            this._elementHost.Dock = DockStyle.Fill;
            this._elementHost.Location = new Point(1, 1);
            this._elementHost.Name = "elementHost1";
            this._elementHost.Size = new Size(250, 250);
            this._elementHost.TabIndex = 1;
            this._elementHost.Text = "elementHost1";
            base.AutoScaleMode = AutoScaleMode.Dpi;
            base.Controls.Add(this._elementHost);
            base.Name = "monitoringSolCommandHost";
            this.Text = StringTable.ShowMonitoringEpochsManagerCmd_Tab_Caption;
            base.ResumeLayout(false);
        }

        public override IViewState GetViewState()
        {
            return null;
        }

        private void MessageReceivedCallback(object sender, JavascriptMessageReceivedEventArgs e)
        {
            if (!(e.Message == null))
            {
                var msg = e.ConvertMessageTo<MonitoringEventMessage>();
                // Invoke runs the handler synchronously on the view's dispatcher thread, whichever
                // thread delivered the message.
                _chromiumView.Dispatcher.Invoke(() => _viewModel.HandleMonitoringEvents(msg));
            }
        }

        /// <summary>
        /// Runs on a thread-pool thread. A null or empty result from Initialize means success.
        /// </summary>
        private async Task LoadTabAsync()
        {
            var errorMessage = await _viewModel.Initialize();
            if (!string.IsNullOrEmpty(errorMessage))
            {
                _support.MessageBoxService.ShowError(errorMessage, StringTable.ShowMonitoringEpochsManagerCmd_Error_CanNotLoad);
            }
        }
    }
}
