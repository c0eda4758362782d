/*
 * Provides a monitoring-report command whose dialog lets the user pick monitoring points, an
 * optional time period, the report sections, a coordinate dimension and a logo, and then requests
 * a PDF report. CanExecute allows it only when the assumed project maps to a monitoring project
 * with a connect project id. Execute requires a sign-in, then builds a command view from the
 * builder methods below. Each builder hands its control adapter back through a callback that
 * stores it in a field, and GenerateReport later reads those fields. GenerateReport sends the
 * parameters to the controller behind a progress dialog, writes the returned bytes to a temp file
 * and opens a view window on it, or shows a warning.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Reactive;
using System.Reactive.Concurrency;
using System.Reactive.Linq;
using System.Reactive.Subjects;
using System.Runtime.InteropServices;
using System.Threading.Tasks;
using System.Windows.Forms;
using System.Windows.Input;
using ReactiveUI;
using Brimeto.MonSol.HttpApiClient.Exceptions;
using Brimeto.Sdk.Interfaces.Monitoring;
using Brimeto.Sdk.UI;
using Brimeto.Vce.Coordinates.CoordinateSystemDefinition;
using Brimeto.Vce.Data.Monitoring.Interfaces;
using Brimeto.Vce.Interfaces.Client;
using Brimeto.Vce.Interfaces.Core;
using Brimeto.Vce.Interfaces.Monitoring.MonitoringPoint;
using Brimeto.Vce.Interfaces.Units;
using Brimeto.Vce.License;
using Brimeto.Vce.Monitoring.ViewModel.Interfaces;
using Brimeto.Vce.Services.Monitoring;
using Brimeto.Vce.Services.BrimetoConnect;
using Brimeto.Vce.UI.Interfaces;
using Brimeto.Vce.UI.MonitoringCommands.Commands;
using Brimeto.Vce.UI.Services;
using Brimeto.Vce.UI.UIManager;
using static Brimeto.Vce.UI.UIManager.BrimetoOffice;

namespace Brimeto.Vce.UI.MonitoringCommands.Commands
{
    /// <summary>
    /// Marks the class as a UI command and gives it a fixed GUID identity.
    /// </summary>
    [UiCommandAttribute]
    [Guid("900B4657-E2DD-42D2-801D-2854546BDF43")]
    public class ShowMonitoringReportUiCmd : IUiCommand, ILicense, ILicensedCommand
    {
        /// <summary>
        /// Source of the assumed project, input settings, the command host and the message box
        /// service used throughout.
        /// </summary>
        private readonly IClientSupport _clientSupport;
        /// <summary>
        /// Holds the command's display metadata; the public properties below only forward to it.
        /// </summary>
        private readonly UiCommandBaseImplementation _uiCommandBaseImplImplementation;
        /// <summary>
        /// Decides the first half of CanExecute and raises CanExecuteChanged.
        /// </summary>
        private readonly IHandleCanExecuteForICommands _canExectueImplementation;

        /// <summary>
        /// Performs the report request itself in GenerateReport.
        /// </summary>
        private readonly IShowMonitoringReportUiCmdController _showMonitoringReportUiCmdController;
        /// <summary>
        /// Passed to the sign-in step at the start of Execute.
        /// </summary>
        private readonly IBrimetoConnectService _brimetoConnectService;
        /// <summary>
        /// Looked up in CanExecute to find the monitoring project for the assumed project.
        /// </summary>
        private readonly IMonitoringProjectService _monitoringProjectService;

        /// <summary>
        /// The currently open command view, or null before the first Execute; replaced on each
        /// Execute and closed by Cancel or when generation yields no report and no error.
        /// </summary>
        private ICommandView _commandView;

        /// <summary>
        /// The adapter fields below stay null until the view is built, when the builder callbacks
        /// assign them; GenerateReport and the load hook rely on them being set by then.
        /// </summary>
        private IGroupBoxAdapter _monitoringPointsGroupBox;
        private IMemberSelectionControl _monitoringPointsSelectionControl;
        /// <summary>
        /// Disabled when the view loads and enabled only while the time-period box is checked.
        /// </summary>
        private IGroupBoxAdapter _dateRangeGroupBox;
        /// <summary>
        /// Decides whether GenerateReport sends the picker dates or null bounds.
        /// </summary>
        private ICheckBoxAdapter _specifyTimePeriodCheckBox;
        private IDateTimePickerAdapter _startDatePicker;
        private IDateTimePickerAdapter _endDatePicker;
        private IGroupBoxAdapter _reportElementsGroupBox;
        /// <summary>
        /// The five include check boxes start checked and map one-to-one onto the Include flags of
        /// the report parameters.
        /// </summary>
        private ICheckBoxAdapter _includeScatterplotsCheckBox;
        private ICheckBoxAdapter _includeComponentChartsCheckBox;
        private ICheckBoxAdapter _includeSensorChartsCheckBox;
        private ICheckBoxAdapter _includeThresholdCheckBox;
        private ICheckBoxAdapter _includeReadingsCheckBox;
        /// <summary>
        /// Offers the coordinate dimension strings; its selected item is sent as-is.
        /// </summary>
        private IComboBoxAdapter _reportDimensionsComboBox;
        /// <summary>
        /// Single-file image picker whose first selection, if any, is embedded as the report logo.
        /// </summary>
        private IFilePickerAdapter _logoFilePicker;

        public ShowMonitoringReportUiCmd(
            IClientSupport clientSupport,
            IShowMonitoringReportUiCmdController showMonitoringReportUiCmdController,
            IBrimetoConnectService BrimetoConnectService,
            IMonitoringProjectService monitoringProjectService)
        {
            _clientSupport = clientSupport;
            _brimetoConnectService = BrimetoConnectService;
            _monitoringProjectService = monitoringProjectService;

            // Help topic and strings are fixed here; Hidden is false so the command is listed.
            _uiCommandBaseImplImplementation = new UiCommandBaseImplementation(nameof(ShowMonitoringReportUiCmd))
            {
                Category = ToolCategoryStrings.Monitoring,
                Caption = StringTable.ShowMonitoringPointsReportCmd_Caption,
                Hidden = false,
                CommandName = StringTable.ShowMonitoringPointsReportCmd_Name,
                ImageName = UiCommandBaseImplementation.ICON_NAME_Form,
                ShortCaption = StringTable.ShowMonitoringPointsReportCmd_Caption,
                ToolTipTitle = StringTable.ShowMonitoringPointsReportCmd_ToolTip_Title,
                ToolTipText = StringTable.ShowMonitoringPointsReportCmd_ToolTip_Text,
                DescriptionOnMenu = StringTable.ShowMonitoringPointsReportCmd_Caption,
                HelpTopic = "e7d37e51-955b-457e-a130-6864392c97f1"
            };

            _showMonitoringReportUiCmdController = showMonitoringReportUiCmdController;

            // Built over the assumed-project observable, so a change of assumed project can
            // re-raise CanExecuteChanged through this helper.
            _canExectueImplementation = new ProjectNotNullCanExecuteImplementation(this, _clientSupport.InputSettings.AssumedProjectObservable);
        }

        /// <summary>
        /// Every member from here to the license codes forwards to the base implementation, so
        /// metadata set in the constructor is what callers see.
        /// </summary>
        public string Key => _uiCommandBaseImplImplementation.Key;
        public string Caption { get => _uiCommandBaseImplImplementation.Caption; set => _uiCommandBaseImplImplementation.Caption = value; }
        public event EventHandler? CaptionChanged { add { _uiCommandBaseImplImplementation.CaptionChanged += value; } remove { _uiCommandBaseImplImplementation.CaptionChanged -= value; } }
        public string? Category { get => _uiCommandBaseImplImplementation.Category; set => _uiCommandBaseImplImplementation.Category = value; }
        public string? CommandName { get => _uiCommandBaseImplImplementation.CommandName; set => _uiCommandBaseImplImplementation.CommandName = value; }
        public bool Hidden { get => _uiCommandBaseImplImplementation.Hidden; set => _uiCommandBaseImplImplementation.Hidden = value; }
        public string? HelpTopic { get => _uiCommandBaseImplImplementation.HelpTopic; set => _uiCommandBaseImplImplementation.HelpTopic = value; }
        public ICommandTool[] InternalTools { get => _uiCommandBaseImplImplementation.InternalTools; set => _uiCommandBaseImplImplementation.InternalTools = value; }
        public string? ImageName { get => _uiCommandBaseImplImplementation.ImageName; set => _uiCommandBaseImplImplementation.ImageName = value; }
        public event EventHandler? ImageNameChanged { add { _uiCommandBaseImplImplementation.ImageNameChanged += value; } remove { _uiCommandBaseImplImplementation.ImageNameChanged -= value; } }
        public string ShortCaption => _uiCommandBaseImplImplementation.ShortCaption;
        public string ToolTipTitle => _uiCommandBaseImplImplementation.ToolTipTitle;
        public string ToolTipText => _uiCommandBaseImplImplementation.ToolTipText;
        public string DescriptionOnMenu => _uiCommandBaseImplImplementation.DescriptionOnMenu;
        /// <summary>
        /// The single feature that LicenseCodes reports for this command.
        /// </summary>
        private readonly Feature[] _licenseCodes = new[] { Feature.ClientFeature_AndroidMonitoring };
        public Feature[] LicenseCodes => _licenseCodes;
        /// <summary>
        /// Subscriptions go straight to the can-execute helper, so it alone raises this event.
        /// </summary>
        public event EventHandler? CanExecuteChanged { add { _canExectueImplementation.CanExecuteChanged += value; } remove { _canExectueImplementation.CanExecuteChanged -= value; } }

        /// <summary>
        /// Returns true only when both checks pass: the shared helper accepts the parameter, and a
        /// connect project id exists.
        /// </summary>
        public bool CanExecute(object parameter)
        {
            if (!_canExectueImplementation.CanExecute(parameter))
            {
                return false;
            }

            // A null monitoring project yields a null id through the null-conditional below, so
            // the command is unavailable instead of throwing.
            var monitoringProject = _monitoringProjectService.FindMonitoringProject(_clientSupport.InputSettings.AssumedProject);
            var brimetoConnectProjectId = monitoringProject?.BrimetoConnectProjectId;

            return brimetoConnectProjectId != null;
        }

        /// <summary>
        /// Opens a fresh report dialog after a successful sign-in; on a failed sign-in nothing else
        /// happens.
        /// </summary>
        public void Execute(object parameter)
        {
            // The sign-in returns the chosen profile as a Guid; Guid.Empty means no profile was
            // signed in, so the command stops.
            if (ExternalServiceProfileManager.SignIn(
                TheOffice.MainWindow.Form,
                _brimetoConnectService,
                allowUserToSwitchActiveProfile: true,
                allowNullProfile: true,
                allowUserToCreateNewProfile: true,
                showIndependentLogInDialogOnNullProfile: true).Equals(Guid.Empty))
            {
                return;
            }

            // Closing the previous view first keeps at most one report dialog open when the
            // command is run again.
            _commandView?.Close();

            // The layout builder, the button builder and the load hook run inside the host, which
            // is where the adapter fields get assigned.
            _commandView = _clientSupport.CommandHost.CreateCommandView(
                this,
                CreateUIElementAdapter,
                CreateButtons,
                GenerateReport);

            _commandView.ShowInStack();
        }

        /// <summary>
        /// Stacks the four sections top to bottom: monitoring points, time-period check box, date
        /// range, report elements.
        /// </summary>
        private IUIElementAdapter CreateUIElementAdapter(ICommandControlsService commandControlsService)
        {
            return commandControlsService.CreateStackLayout(CuiOrientation.Vertical,
                GroupBoxes,
                SpecifyTimePeriodControl,
                DateRangeControl,
                ReportElementsControl);
        }

        /// <summary>
        /// Builds the report parameters from the current control state, runs the request in a
        /// progress dialog, then shows the result or a warning.
        /// </summary>
        private void GenerateReport()
        {
            // The temp file name carries a timestamp to the second, so two reports started in the
            // same second share a path and the second write replaces the first.
            var fileName = $@"{Path.GetTempPath()}ABLI_Report_{DateTime.Now:yyyyMMdd_HHmmss}.pdf";

            var project = _clientSupport.InputSettings.AssumedProject;
            // This LINQ query is deferred, so the selected members are enumerated only when the
            // parameters are consumed, not here.
            var selectedMonitoringPointsIds = _monitoringPointsSelectionControl.SelectedMembers(project)
                .OfType<IMonitoringPointBase>()
                .Select(mp => mp.PointId);

            // With no file picked, FirstOrDefault gives null and no logo is read.
            var selectedLogoFile = _logoFilePicker.SelectedFiles.FirstOrDefault();

            DateTime? fromUtc, toUtc;

            // When the box is unchecked both bounds are null, so the request carries no time
            // period.
            if (_specifyTimePeriodCheckBox.IsChecked.Value)
            {
                fromUtc = _startDatePicker.DateTimeUtc;
                toUtc = _endDatePicker.DateTimeUtc;
            }
            else
            {
                fromUtc = null;
                toUtc = null;
            }

            // These locals are written inside the dialog's work and read after it; the code that
            // follows assumes the dialog returns only once that work has finished.
            byte[] report = null;
            var error = string.Empty;
            byte[] image = null;

            // Every path through the work, success or any caught exception, reaches OnCompleted so
            // the dialog can close.
            this._clientSupport.MessageBoxService.RunWithIndeterminateProgressDialog(StringTable.ShowMonitoringPointsReportCmd_Generating_Report, async (progressObserver, token) =>
            {
                if (string.IsNullOrEmpty(selectedLogoFile) == false)
                {
                    image = File.ReadAllBytes(selectedLogoFile);
                }

                // The coordinate system definition may be null; the properties below then fall
                // back to null or empty values.
                var csd = CSDContainer.ProvideCSDContainer(project).CSD;
                // Decimal count comes from the project's linear unit for its current display type;
                // the same cast is repeated for the Unit field.
                var decimalPrecision = ((IUnit<LinearType, double>)_clientSupport.InputSettings.AssumedProject.Units.Linear)
                    .NumberOfDecimals(
                        _clientSupport.InputSettings.AssumedProject,
                        ((IUnit<LinearType, double>)_clientSupport.InputSettings.AssumedProject.Units.Linear).DisplayType);

                // Culture and time zone are taken from the current UI culture and the local
                // machine zone so the report can format text and times for this user.
                var parameters = new MonitoringDisplacementReportParametersDto
                {
                    CultureName = global::System.Globalization.CultureInfo.CurrentUICulture.Name,
                    FromUtc = fromUtc,
                    ToUtc = toUtc,
                    Image = image,
                    PointIds = selectedMonitoringPointsIds,
                    TimezoneId = TimeZoneInfo.Local.Id,
                    Unit = ((IUnit<LinearType, double>)_clientSupport.InputSettings.AssumedProject.Units.Linear).DisplayType.ToString(),
                    CoordinatesGroup = csd != null ? csd.CoordinateSystem : null,
                    CoordinatesZone = csd != null ? csd.Zone : null,
                    CoordinatesDatumTransformation = $"{csd?.Datum?.Name ?? string.Empty} - {csd?.Datum?.Method ?? string.Empty}",
                    CoordinatesGeoidModel = csd?.Geoid?.Name ?? string.Empty,
                    IncludeComponentCharts = this._includeComponentChartsCheckBox.IsChecked.Value,
                    IncludeScatterplots = this._includeScatterplotsCheckBox.IsChecked.Value,
                    IncludeSensorCharts = this._includeSensorChartsCheckBox.IsChecked.Value,
                    IncludeThreshold = this._includeThresholdCheckBox.IsChecked.Value,
                    IncludeReadings = this._includeReadingsCheckBox.IsChecked.Value,
                    DecimalPrecision = decimalPrecision,
                    CoordinateDimension = (string)this._reportDimensionsComboBox.SelectedItem,
                };

                // Each catch turns a failure into one warning message; report stays null on all of
                // them.
                try
                {
                    report = await _showMonitoringReportUiCmdController.GenerateReport(parameters, token);
                }
                catch (ApiCallException ex)
                {
                    // Unauthorized and Forbidden share one message; RequestTimeout gets the
                    // timeout message; any other status gets the generic message.
                    switch (ex.StatusCode)
                    {
                        case global::System.Net.HttpStatusCode.Unauthorized:
                            error = StronglyTypedStringTable.Monitoring_SynchronizationNotAuthorized;
                            break;
                        case global::System.Net.HttpStatusCode.Forbidden:
                            error = StronglyTypedStringTable.Monitoring_SynchronizationNotAuthorized;
                            break;
                        case global::System.Net.HttpStatusCode.RequestTimeout:
                            error = StronglyTypedStringTable.Monitoring_SynchronizationTimeout;
                            break;
                        default:
                            error = StronglyTypedStringTable.Monitoring_SynchronizationUndefinedError;
                            break;
                    }
                }
                catch (TaskCanceledException)
                {
                    if (!token.IsCancellationRequested)
                    {
                        error = StronglyTypedStringTable.Monitoring_SynchronizationUndefinedError;
                    }
                }
                catch (HttpRequestException)
                {
                    error = StronglyTypedStringTable.Monitoring_SynchronizationNoInternet;
                }
                catch (Exception ex)
                {
                    if (ex.InnerException is HttpRequestException)
                    {
                        error = StronglyTypedStringTable.Monitoring_SynchronizationNoInternet;
                    }
                    else
                    {
                        error = StronglyTypedStringTable.Monitoring_SynchronizationUndefinedError;
                    }
                }

                progressObserver.OnCompleted();
            });

            // Three outcomes: bytes returned, an error message without bytes, or neither, which is
            // what a user cancellation produces.
            if (report != null)
            {
                // The report is written to the temp path before any view is opened, since the view
                // window is given only the file path.
                File.WriteAllBytes(fileName, report);

                // On success a view window is added by its fixed GUID, cast to the report view
                // type and pointed at the written file.
                if (string.IsNullOrEmpty(error))
                {
                    ((ShowMonitoringPointsReportViewUI)((IViewWindowManager)TheOffice.MainWindow.AppViewManager).AddViewWindow(new Guid("B8B3FA75-C686-44E2-8FFE-B3BDA6F2AB98"))).SetMonitoringReportFilePath(fileName);
                }
                else
                {
                    // Reached only if a report and an error message were both set.
                    _clientSupport.MessageBoxService.ShowWarning(
                        error,
                        StringTable.ShowMonitoringPointsReportCmd_Error_CanNotLoad
                    );
                }
            }
            else if (!string.IsNullOrEmpty(error))
            {
                _clientSupport.MessageBoxService.ShowWarning(
                    error,
                    StringTable.ShowMonitoringPointsReportCmd_Error_CanNotLoad
                );
            }
            else
            {
                // Neither bytes nor error means the user cancelled, so the dialog is dismissed
                // without a message.
                _commandView.Close();
            }
        }

        /// <summary>
        /// Two buttons: the default one generates the report, the cancel one closes the view.
        /// </summary>
        private IButtonAdapter[] CreateButtons(ICommandControlsService commandControlsService)
        {
            return new IButtonAdapter[]
            {
                commandControlsService.CreateDefaultButton(
                    StringTable.ShowMonitoringPointsReportCmd_Generate_Report,
                    onClickAction: ReactiveCommand.Create(GenerateReport)),
                commandControlsService.CreateCancelButton(
                    StringTable.ShowMonitoringPointsReportCmd_Cancel,
                    onClickAction: ReactiveCommand.Create(Cancel))
            };
        }

        private void Cancel()
        {
            _commandView.Close();
        }

        /// <summary>
        /// Load hook given to the command view; on load it disables the date range until the
        /// time-period box is checked and moves focus to the point selection control.
        /// </summary>
        private void GenerateReport(ICommandView commandView)
        {
            commandView.OnLoadAction += () =>
            {
                _dateRangeGroupBox.IsEnabled = false;
                (_monitoringPointsSelectionControl as ICustomControl).Focus();
            };
        }

        /// <summary>
        /// Wraps the monitoring point selection control in a titled group box and keeps that box's
        /// adapter.
        /// </summary>
        private IUIElementAdapter GroupBoxes(ICommandControlsService commandControlsService)
        {
            return commandControlsService.CreateGroupBox(
                StringTable.ShowMonitoringPointsReportCmd_MonitoringPoints,
                monitoringPointsCommandControlsService => monitoringPointsCommandControlsService.CreateStackLayout(
                    CuiOrientation.Vertical,
                    MonitoringPointSelectionControl),
                adapter => _monitoringPointsGroupBox = adapter);
        }

        /// <summary>
        /// Checking or unchecking the box enables or disables the date range group; a null checked
        /// state counts as unchecked.
        /// </summary>
        private IUIElementAdapter SpecifyTimePeriodControl(ICommandControlsService commandControlsService)
        {
            return commandControlsService.CreateCheckBox(
                StringTable.ShowMonitoringPointsReportCmd_SpecifyTimePeriod,
                adapter =>
                {
                    _specifyTimePeriodCheckBox = adapter;

                    _specifyTimePeriodCheckBox.OnIsCheckedChangedAction = () =>
                        ((IUIElementAdapter)_dateRangeGroupBox).IsEnabled = adapter.IsChecked.GetValueOrDefault();
                });
        }

        /// <summary>
        /// Group box holding the start and end pickers; its adapter is kept so the time-period box
        /// can enable it.
        /// </summary>
        private IUIElementAdapter DateRangeControl(ICommandControlsService commandControlsService)
        {
            return commandControlsService.CreateGroupBox(
                StringTable.ShowMonitoringPointsReportCmd_DateRange,
                DateRangeControls,
                adapter => _dateRangeGroupBox = adapter);
        }

        /// <summary>
        /// Group box for the optional sections, the dimension choice and the logo, stacked in that
        /// order.
        /// </summary>
        private IUIElementAdapter ReportElementsControl(ICommandControlsService commandControlsService)
        {
            return commandControlsService.CreateGroupBox(
                StringTable.ShowMonitoringPointsReportCmd_ReportElements,
                commandControlsService => commandControlsService.CreateStackLayout(
                    CuiOrientation.Vertical,
                    IncludeScatterplots,
                    IncludeComponentCharts,
                    IncludeSensorCharts,
                    IncludeThreshold,
                    IncludeReadings,
                    IncludedDimensions,
                    ReportLogo),
                adapter => _reportElementsGroupBox = adapter);
        }

        /// <summary>
        /// Start and end pickers take identical settings and differ only in label and target field.
        /// </summary>
        private IUIElementAdapter DateRangeControls(ICommandControlsService commandControlsService)
        {
            return commandControlsService.CreateStackLayout(
                CuiOrientation.Vertical,
                startDateCommandControlsService
                => startDateCommandControlsService.CreateDateTimePicker(
                    StringTable.ShowMonitoringPointsReportCmd_DateRange_StartDate,
                    true,
                    true,
                    null,
                    null,
                    true,
                    adapter => _startDatePicker = adapter),
                endDateCommandControlsService
                => endDateCommandControlsService.CreateDateTimePicker(
                    StringTable.ShowMonitoringPointsReportCmd_DateRange_EndDate,
                    true,
                    true,
                    null,
                    null,
                    true,
                    adapter => _endDatePicker = adapter));
        }

        /// <summary>
        /// Each include builder stores its adapter and checks it, so by default every section is
        /// requested.
        /// </summary>
        private IUIElementAdapter IncludeScatterplots(ICommandControlsService commandControlsService)
        {
            return commandControlsService.CreateCheckBox(
                StringTable.ShowMonitoringPointsReportCmd_Components_Scatterplots,
                adapter =>
                {
                    this._includeScatterplotsCheckBox = adapter;
                    this._includeScatterplotsCheckBox.IsChecked = true;
                });
        }

        private IUIElementAdapter IncludeComponentCharts(ICommandControlsService commandControlsService)
        {
            return commandControlsService.CreateCheckBox(
                StringTable.ShowMonitoringPointsReportCmd_Components_ComponentCharts,
                adapter =>
                {
                    this._includeComponentChartsCheckBox = adapter;
                    this._includeComponentChartsCheckBox.IsChecked = true;
                });
        }

        private IUIElementAdapter IncludeSensorCharts(ICommandControlsService commandControlsService)
        {
            return commandControlsService.CreateCheckBox(
                StringTable.ShowMonitoringPointsReportCmd_Components_SensorCharts,
                adapter =>
                {
                    this._includeSensorChartsCheckBox = adapter;
                    this._includeSensorChartsCheckBox.IsChecked = true;
                });
        }

        private IUIElementAdapter IncludeThreshold(ICommandControlsService commandControlsService)
        {
            return commandControlsService.CreateCheckBox(
                StringTable.ShowMonitoringPointsReportCmd_Components_Thresholds,
                adapter =>
                {
                    this._includeThresholdCheckBox = adapter;
                    this._includeThresholdCheckBox.IsChecked = true;
                });
        }

        private IUIElementAdapter IncludeReadings(ICommandControlsService commandControlsService)
        {
            return commandControlsService.CreateCheckBox(
                StringTable.ShowMonitoringPointsReportCmd_Components_Readings,
                adapter =>
                {
                    this._includeReadingsCheckBox = adapter;
                    this._includeReadingsCheckBox.IsChecked = true;
                });
        }

        /// <summary>
        /// Labelled combo box with three dimension strings, preselecting "3D" so SelectedItem is
        /// never empty on first use.
        /// </summary>
        private IUIElementAdapter IncludedDimensions(ICommandControlsService commandControlsService)
        {
            return commandControlsService.CreateLabeledControl(
                StringTable.ShowMonitoringPointsReportCmd_IncludedDimensions,
                commandControlsService => commandControlsService.CreateComboBox(
                    adapter =>
                    {
                        _reportDimensionsComboBox = adapter;
                        this._reportDimensionsComboBox.Items.Add("3,2,1D");
                        this._reportDimensionsComboBox.Items.Add("POS");
                        this._reportDimensionsComboBox.Items.Add("3D");
                        this._reportDimensionsComboBox.SelectedItem = "3D";
                    }));
        }

        /// <summary>
        /// Labelled picker limited to png, jpeg, jpg and gif images, one file at a time.
        /// </summary>
        private IUIElementAdapter ReportLogo(ICommandControlsService commandControlsService)
        {
            return commandControlsService.CreateLabeledControl(
                StringTable.ShowMonitoringPointsReportCmd_Components_ReportLogo,
                commandControlsService => commandControlsService.CreateFilePicker(
                    string.Empty,
                    new[] { (StringTable.ShowMonitoringPointsReportCmd_FilePicker_ImageFiles_Filter, "*.png;*.jpeg;*.jpg;*.gif") },
                    multiSelect: false,
                    adapter => _logoFilePicker = adapter));
        }

        /// <summary>
        /// Hosts the shared member selection control and configures it to follow the global
        /// selection, start pre-filled and accept only monitoring points.
        /// </summary>
        private IUIElementAdapter MonitoringPointSelectionControl(ICommandControlsService commandControlsService)
        {
            return commandControlsService.CreateCustomControl<IMemberSelectionControl>(
                customCommandControls =>
                {
                    _monitoringPointsSelectionControl = customCommandControls.Control;

                    _monitoringPointsSelectionControl.ProcessGlobalSelectionChanges = true;
                    _monitoringPointsSelectionControl.OptionsButtonVisibility = false;
                    // The callback receives entity indexes; only those resolving to a monitoring
                    // point are valid members.
                    _monitoringPointsSelectionControl.IsEntityValidCallback = IsMonitoringPoint;
                    _monitoringPointsSelectionControl.UseLocalSelection = false;
                    _monitoringPointsSelectionControl.PrePopulate = true;
                });
        }

        /// <summary>
        /// Resolves the index through the assumed project's concordance and returns true only when
        /// the entity is a monitoring point; the project must implement the internals interface for
        /// the cast to succeed.
        /// </summary>
        private bool IsMonitoringPoint(uint index)
        {
            return ((IProjectInternals)_clientSupport.InputSettings.AssumedProject).Concordance.Lookup(index) is IMonitoringPointBase;
        }

        /// <summary>
        /// License validity is left entirely to the shared extension method.
        /// </summary>
        public bool IsLicenseValid()
        {
            return this.IsLicenseValidExt();
        }
    }
}
