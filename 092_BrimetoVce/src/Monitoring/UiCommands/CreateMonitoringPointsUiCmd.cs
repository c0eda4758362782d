/*
 * Opens a stacked command view in which the user chooses members, then hands that selection to a
 * controller that creates monitoring points from it. Execute closes any view it opened before and
 * builds a new one from three callbacks: a vertical stack holding a member selection control, a
 * create and a cancel button, and a load hook. The selection control is stored in a field when the
 * layout is built, and both the load hook and the control's value-changed handler use it to enable
 * the create button only while members are selected. Display metadata is forwarded to a base
 * implementation, and CanExecute requires an assumed project that has a linked monitoring project.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ReactiveUI;
using Brimeto.Sdk.UI;
using Brimeto.Sdk.Interfaces.UI;
using System.Runtime.InteropServices;
using Brimeto.Vce.Monitoring.ViewModel.Interfaces;
using Brimeto.Vce.Data.Monitoring.Interfaces;
using Brimeto.Vce.License;

namespace Brimeto.Vce.Monitoring.UiCommands
{
    [UiCommand]
    [Guid("8D3ED57C-B285-4912-A97A-5475E7417448")]
    public class CreateMonitoringPointsUiCmd : IUiCommand
    {
        private readonly IClientSupport _clientSupport;
        private readonly IHandleCanExecuteForICommands _canExecuteImplementation;
        private readonly ICreateMonitoringPointsUiCmdController _controller; 
        private readonly IMonitoringProjectService _monitoringProjectService;
        private readonly UiCommandBaseImplementation _implementation;
        private ICommandView? _commandView;
        private IMemberSelectionControl? _memberSelectionControl;
        /// <summary>
        /// The one licence feature reported through LicenseCodes; the same array instance is
        /// returned on every read.
        /// </summary>
        private readonly Feature[] _licenseFeatures = { Feature.VCE400SE };


        public CreateMonitoringPointsUiCmd(IClientSupport clientSupport, ICreateMonitoringPointsUiCmdController createMonitoringPointsUiCmdController, IMonitoringProjectService monitoringPojectService)
        {
            _clientSupport = clientSupport;
            // Tracks the assumed project observable; it supplies the first check in CanExecute and
            // is the only source of CanExecuteChanged.
            _canExecuteImplementation = new ProjectNotNullCanExecuteImplementation(this, _clientSupport.InputSettings.AssumedProjectObservable);
            _controller = createMonitoringPointsUiCmdController;
            // Holds the key and display metadata; the interface properties below read and write
            // through to it.
            _implementation = new UiCommandBaseImplementation("56C84501.1101.1159.19CC1.Default.CreateMonitoringPointsUiCmd.bdr")
            {
                Category = ToolCategoryStrings.Monitoring,
                Caption = StronglyTypedStringTable.CreateMonitoringPointsCmd_Caption,
                CommandName = StronglyTypedStringTable.CreateMonitoringPointsCmd_Name,
                ImageName = "createmonitoringpoint.png",
                ShortCaption = StronglyTypedStringTable.CreateMonitoringPointsCmd_Caption,
                ToolTipTitle = StronglyTypedStringTable.CreateMonitoringPointsCmd_ToolTip_Title,
                ToolTipText = StronglyTypedStringTable.CreateMonitoringPointsCmd_ToolTip_Text,
                DescriptionOnMenu = StronglyTypedStringTable.CreateMonitoringPointsCmd_Caption,
                HelpTopic = "HID_StaticLevel_Task_CreateVerticalConnectionLines",
            };
            _monitoringProjectService = monitoringPojectService;
        }

        public void Execute(object? parameter)
        {
            // Closing the stored view first means a repeated Execute replaces it, because the
            // field is overwritten on the next line.
            _commandView?.Close();
            // Building the layout runs CreateMemberSelectionControl, which fills
            // _memberSelectionControl; the button handlers and the load action later dereference
            // that field with the null-forgiving operator.
            _commandView = _clientSupport.CommandHost.CreateCommandView(this, CreateStackLayout, CreateButtons, CommandView_OnLoad);
            _commandView.ShowInStack();
        }

        private IUIElementAdapter CreateStackLayout(ICommandControlsService controlService)
        {
            return controlService.CreateStackLayout(CuiOrientation.Vertical, CreateMemberSelectionControl);
        }

        private void SetVisibilityOfButton()
        {
            // Single throws unless there is exactly one default button; CreateButtons supplies
            // exactly one.
            var defaultButton = _commandView!.ActionButtons.Single(b => b.IsDefault);
            // HasMembers is compared as a count: 0 selected members disables the create button, 1
            // or more enables it.
            defaultButton.IsEnabled = _memberSelectionControl!.HasMembers > 0;
        }

        public string Key => _implementation.Key;
        public string? Caption { get => _implementation.Caption; set => _implementation.Caption = value; }
        public event EventHandler? CaptionChanged { add => _implementation.CaptionChanged += value; remove => _implementation.CaptionChanged -= value; }
        public string? Category { get => _implementation.Category; set => _implementation.Category = value; }
        public string? CommandName { get => _implementation.CommandName; set => _implementation.CommandName = value; }
        public bool Hidden { get => _implementation.Hidden; set => _implementation.Hidden = value; }
        public string? HelpTopic { get => _implementation.HelpTopic; set => _implementation.HelpTopic = value; }
        public ICommandTool[]? InternalTools { get => _implementation.InternalTools; set => _implementation.InternalTools = value; }
        public string? ImageName { get => _implementation.ImageName; set => _implementation.ImageName = value; }
        public event EventHandler? ImageNameChanged { add => _implementation.ImageNameChanged += value; remove => _implementation.ImageNameChanged -= value; }
        public string ShortCaption => _implementation.ShortCaption;
        public string ToolTipTitle => _implementation.ToolTipTitle;
        public string ToolTipText => _implementation.ToolTipText;
        public string DescriptionOnMenu => _implementation.DescriptionOnMenu;
        public Feature[] LicenseCodes => _licenseFeatures;

        /// <summary>
        /// Null until Execute has created a view.
        /// </summary>
        public IEnumerable<IButtonAdapter>? ActionButtons => _commandView?.ActionButtons;

        public event EventHandler? CanExecuteChanged
        {
            add { _canExecuteImplementation.CanExecuteChanged += value; }
            remove { _canExecuteImplementation.CanExecuteChanged -= value; }
        }

        public bool CanExecute(object? parameter)
        {
            if (_canExecuteImplementation.CanExecute(parameter))
            {
                // Runs only after the base check has passed, which is why AssumedProject is
                // dereferenced with the null-forgiving operator. With no monitoring project proj
                // is null and the result is false; with a project whose BrimetoConnectProjectId is
                // null it is also false.
                var proj = _monitoringProjectService.FindMonitoringProject(_clientSupport.InputSettings.AssumedProject!);
                return proj?.BrimetoConnectProjectId != null;
            }
            return false;
        }

        public bool IsLicenseValid()
        {
            return this.IsLicenseValidExt();
        }

        private IButtonAdapter[] CreateButtons(ICommandControlsService controlService)
        {
            return new[]
            {
                controlService.CreateDefaultButton(StronglyTypedStringTable.CreateMonitoringPointsCmdViewModel_CreateMonitoringPointsCommand_Name,
                                                   ReactiveCommand.Create(CreateMonitoringPoints)),
                controlService.CreateCancelButton(StronglyTypedStringTable.CreateMonitoringPointsCmdViewModel_Cancel, ReactiveCommand.Create(CloseCommandView))
            };
        }


        private void CreateMonitoringPoints()
        {
            // The view is closed only after the controller returns, so an exception thrown here
            // leaves it open.
            _controller.CreateMonitoringPoints(_memberSelectionControl!);
            _commandView!.Close();
        }

        private void CloseCommandView()
        {
            _commandView!.Close();
        }

        private void CommandView_OnLoad(ICommandView commandView)
        {
            // Deferred to the view's load action, so these steps run once the view has loaded
            // rather than while it is being built.
            commandView.OnLoadAction += delegate
            {
                _controller.PreselectPoints();
                // Called after PreselectPoints so the button state reflects members the controller
                // has just preselected.
                SetVisibilityOfButton();
                _memberSelectionControl!.Focus();
            };
        }

        private IUIElementAdapter CreateMemberSelectionControl(ICommandControlsService controlService)
        {
            return controlService.CreateCustomControl<IMemberSelectionControl>(c =>
            {
                _memberSelectionControl = c.Control;
                // A local selection that ignores global selection changes keeps the chosen members
                // inside this control.
                _memberSelectionControl.UseLocalSelection = true;
                _memberSelectionControl.OptionsButtonVisibility = true;
                // The controller decides which entities the control will accept.
                _memberSelectionControl.IsEntityValidCallback = _controller.CanBeMonitored;
                _memberSelectionControl.ProcessGlobalSelectionChanges = false;
                // Every value change rechecks whether the create button should be enabled.
                _memberSelectionControl.ValueChanged += new ValueChangedEventHandler(delegate(object sender, ValueChangedEventArgs args) { SetVisibilityOfButton(); });
                _memberSelectionControl.PrePopulate = false;
            });
        }
    }
}
