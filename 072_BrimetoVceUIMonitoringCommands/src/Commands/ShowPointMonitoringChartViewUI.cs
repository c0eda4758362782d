/*
 * Shows, in a dockable view window, a chart for the point currently selected in the application.
 * The constructor resolves five services from the current project, then builds a view model from
 * them and hosts its WPF view inside a Windows Forms ElementHost that fills the window. The
 * selected point's ID is passed into the window title.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows.Forms.Integration;
using Autofac;
using Brimeto.Sdk.Core;
using Brimeto.Sdk.Interfaces;
using Brimeto.Sdk.UI;
using Brimeto.Vce.Core;
using Brimeto.Vce.Data.Monitoring.Interfaces;
using Brimeto.Vce.Interfaces.Monitoring.MonitoringPoint;
using Brimeto.Vce.Interfaces.Point;
using Brimeto.Vce.Monitoring.ViewModel;
using Brimeto.Vce.Services.Monitoring.Interfaces;
using Brimeto.Vce.UI.Interfaces;
using static Brimeto.Vce.UI.UIManager.BrimetoOffice;
using Brimeto.Vce.UI.Wpf.Views;
using Control = System.Windows.Forms.Control;

namespace Brimeto.Vce.UI.MonitoringCommands.Commands
{
    [ViewWindow(true)]
    [Guid("CE5B58DA-5047-42E5-8FC5-3A2C623ED5DD")]
    public class ShowPointMonitoringChartViewUI: ViewWindowBase, IViewPlacementControl
    {
        /// <summary>
        /// Bridges Windows Forms and WPF: the window holds this host, and the host's child is the
        /// WPF chart view.
        /// </summary>
        private ElementHost _contentHost;
        private ShowFileOrUrlCmdUi _platform;
        private readonly IClientSupport _clientSupport;
        private readonly IMonitoringProjectService _monitoringProjectService;
        private readonly IMonitoringCloudClient _monitoringCloudClientService;
        private readonly IUiCommandProcessor _uiCommandProcessor;
        private readonly IMonitoringVersionCompatibilityValidator _monitoringVersionCompatibilityValidatorService;

        /// <summary>
        /// The services must be resolved before the build step runs, because the view model
        /// receives all five and they would still be null otherwise.
        /// </summary>
        public ShowPointMonitoringChartViewUI()
        {
            var vceProject = TheOffice.CurrentProject.VceCoreProject;
            _uiCommandProcessor = vceProject.ResolveService<IUiCommandProcessor>();
            _monitoringCloudClientService = vceProject.ResolveService<IMonitoringCloudClient>();
            _monitoringVersionCompatibilityValidatorService = vceProject.ResolveService<IMonitoringVersionCompatibilityValidator>();
            _monitoringProjectService = vceProject.ResolveService<IMonitoringProjectService>();
            _clientSupport = vceProject.ResolveService<IClientSupport>();

            GetDataMonitoringPointChartSelection();
        }

        public bool AutoSizeWhenFloated => true;
        public bool AllowDuplicateWindowTitles => true;

        public override IViewState GetViewState()
        {
            return null;
        }

        private void GetDataMonitoringPointChartSelection()
        {
            // A selected IPointWithCoordinates takes priority; the first IMonitoringPointBase is
            // used only when none is found or its ID is null, and with neither the ID stays null.
            string pointid = _clientSupport.GlobalSelection.SelectedMembers.OfType<IPointWithCoordinates>()
                .FirstOrDefault()?.PointID ??
                             _clientSupport.GlobalSelection.SelectedMembers.OfType<IMonitoringPointBase>().FirstOrDefault()?.PointId;
            var showFileOrUrlCmdViewModel = new ShowMonitoringPointChartCmdViewModel(_clientSupport,_monitoringCloudClientService,_monitoringProjectService,_uiCommandProcessor,_monitoringVersionCompatibilityValidatorService);
            Name = "_showMonitoringPointChartUI";
            Text = StringTable.ShowMonitoringPointChartCmd_Tab_Caption;
            SetViewTitle(Constants.VIEW_WINDOW_GRAPHICS, pointid);
            // Layout is suspended while the host is configured and added, then resumed without
            // forcing an immediate layout pass.
            SuspendLayout();
            _contentHost = new ElementHost();
            _platform = new ShowFileOrUrlCmdUi(showFileOrUrlCmdViewModel, null);
            _contentHost.Child = _platform;
            // 
            // _contentHost
            // 
            _contentHost.Name = "_contentHost";
            _contentHost.TabIndex = 1;
            _contentHost.Text = "_contentHost";
            _contentHost.Size = new Size(380, 260);
            // With Fill docking, the host follows the window's size, so the fixed Size and
            // Location are replaced once layout runs.
            _contentHost.Dock = System.Windows.Forms.DockStyle.Fill;
            _contentHost.Location = new Point(1, 1);
            Controls.Add(_contentHost);
            // Turns off automatic rescaling of child controls for font or DPI changes.
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            ResumeLayout(false);
        }
    }
}
