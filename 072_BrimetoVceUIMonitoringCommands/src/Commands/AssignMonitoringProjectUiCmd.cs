/*
 * Runs a hidden monitoring command that links the assumed project to a project on the connect
 * service and then synchronizes it. Execute looks up the current monitoring project and builds a
 * stacked command view from CreateContent and CreateButtons; while that content is built, each
 * control factory stores its adapter in a field. The combo box offers a shared "create new
 * project" entry whose name follows a text box. Save validates and then runs SaveAndSyncAsync
 * under a progress dialog, showing any error in the text block and closing the view only on
 * success.
 */
using ReactiveUI;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Runtime.InteropServices;
using System.Threading;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Input;
using Brimeto.MonSol.HttpApiClient.Exceptions;
using Brimeto.Sdk.UI;
using Brimeto.Vce.Interfaces.ProgressBar;
using Brimeto.Vce.License;
using Brimeto.Vce.Monitoring;
using Brimeto.Vce.Monitoring.ViewModel.Interfaces;
using Brimeto.Vce.Services.Construction;
using Brimeto.Vce.Services.Construction.BrimetoConnect.JsonClasses;
using Brimeto.Vce.Services.Monitoring.Exceptions;
using Brimeto.Vce.Services.Monitoring.Interfaces;
using Brimeto.Vce.Services.BrimetoConnect;
using Brimeto.Vce.UI.Services;
using Brimeto.Vce.UI.UIManager;
using Brimeto.Vce.Utils;
using Brimeto.Vce.Data.Monitoring;
using Brimeto.Vce.Data.Monitoring.Interfaces;

namespace Brimeto.Vce.UI.MonitoringCommands.Commands
{
    /// <summary>
    /// The adapter fields below stay null until the command view builds its content, so the
    /// handlers that read them work only after Execute has shown a view.
    /// </summary>
    [UiCommand]
    [Guid("75CC3099-66DC-4FCF-B0D2-662A51801538")]
    public class AssignMonitoringProjectUiCmd : IUiCommand, IHaveActionButtons
    {
        private readonly IClientSupport clientSupport;
        private readonly IHandleCanExecuteForICommands canExecuteHandler;
        private readonly UiCommandBaseImplementation commandBase;
        private readonly IBrimetoConnectService brimetoConnectService;
        private readonly IMonitoringProjectService monitoringProjectService;
        private readonly IMonitoringService monitoringService;
        /// <summary>
        /// Replaced on each Execute; the previous view is closed before a new one is created.
        /// </summary>
        private ICommandView commandView;
        private readonly IAssignMonitoringProjectUiCmdController controller;
        private IComboBoxAdapter projectComboBox;
        private IDateTimePickerAdapter epochPicker;
        private IStackLayoutAdapter newProjectLayout;
        private ITextBlockAdapter errorTextBlock;
        private ITextBoxAdapter newProjectNameTextBox;
        /// <summary>
        /// Looked up again on each Execute; it stays null when the assumed project has no
        /// monitoring project, and AddProject then finds no match to preselect.
        /// </summary>
        private IMonitoringProject monitoringProject;
        private readonly IMonitoringVersionCompatibilityValidator versionCompatibilityValidator;
        /// <summary>
        /// Marker entry for the new-project choice; handlers test for it by reference, so it must
        /// be the same instance that was added to the combo box.
        /// </summary>
        private ProjectInfo newProjectItem;
        private readonly Feature[] licenseCodes;

        public AssignMonitoringProjectUiCmd(
            IClientSupport clientSupport,
            IAssignMonitoringProjectUiCmdController assignMonitoringProjectUiCmdController,
            IBrimetoConnectService brimetoConnectService,
            IMonitoringProjectService mMonitoringPojectService,
            IMonitoringService mMonitoringService,
            IMonitoringVersionCompatibilityValidator monitoringVersionCompatibilityValidator)
        {
            // A single license feature, returned by LicenseCodes.
            this.licenseCodes = new Feature[1] { Feature.MonitoringUpdateBaseStation };
            this.clientSupport = clientSupport;
            this.monitoringService = mMonitoringService;
            this.commandBase = new UiCommandBaseImplementation(nameof(AssignMonitoringProjectUiCmd))
            {
                Category = ToolCategoryStrings.Monitoring,
                Caption = StringTable.AssignMonitoringProjectCmd_Caption,
                Hidden = true,
                CommandName = StringTable.AssignMonitoringProjectCmd_Name,
                ImageName = "Brimeto.Vce.UI.MonitoringCommands.Resources.cmdIcons.MonAssignProject.png",
                ShortCaption = StringTable.AssignMonitoringProjectCmd_Caption,
                ToolTipTitle = StringTable.AssignMonitoringProjectCmd_ToolTip_Title,
                ToolTipText = StringTable.AssignMonitoringProjectCmd_ToolTip_Text,
                DescriptionOnMenu = StringTable.AssignMonitoringProjectCmd_Caption,
                HelpTopic = "VceMonitoringPlugin.chm::/pages/monitoring_commands/assign_monitoring_project_command.htm",
            };
            this.controller = assignMonitoringProjectUiCmdController;
            this.monitoringProjectService = mMonitoringPojectService;
            this.versionCompatibilityValidator = monitoringVersionCompatibilityValidator;
            // Enablement comes from the assumed-project observable, so CanExecute and
            // CanExecuteChanged follow that project rather than any state of this class.
            this.canExecuteHandler = (IHandleCanExecuteForICommands)new ProjectNotNullCanExecuteImplementation((ICommand)this, clientSupport.InputSettings.AssumedProjectObservable);
            this.brimetoConnectService = brimetoConnectService;
        }

        /// <summary>
        /// A fresh marker item is created each time, so no name typed in an earlier view carries
        /// over.
        /// </summary>
        public void Execute(object parameter)
        {
            this.newProjectItem = new ProjectInfo()
            {
                name = StringTable.AssignMonitoringProjectCmd_CreateNewProject,
                id = (string)null
            };
            this.commandView?.Close();
            this.monitoringProject = this.monitoringProjectService.FindMonitoringProject(this.clientSupport.InputSettings.AssumedProject);
            // The three callbacks run while the view is built: CreateContent and CreateButtons
            // supply the controls and buttons, and OnViewCreated attaches the load handler.
            this.commandView = this.clientSupport.CommandHost.CreateCommandView((IUiCommand)this, new Func<ICommandControlsService, IUIElementAdapter>(this.CreateContent), new Func<ICommandControlsService, IButtonAdapter[]>(this.CreateButtons), new Action<ICommandView>(this.OnViewCreated));
            this.commandView.ShowInStack();
        }

        private void Save()
        {
            string validationMessage;
            // Project-level validation runs first; when it fails, its message is shown and the
            // name check below is skipped.
            if (!this.monitoringService.ValidateMonitoringProjectBeforeSynchronization(this.clientSupport.InputSettings.AssumedProject, out validationMessage))
            {
                this.errorTextBlock.Text = validationMessage;
            }
            else
            {
                // Clears the message from an earlier attempt before the new-project name check.
                this.errorTextBlock.Text = string.Empty;
                // The marker's name follows the text box and is cleared when another entry is
                // chosen. For example, selecting the marker, typing "North" and then deleting it
                // leaves an empty name, and the empty-name error is shown.
                if (this.projectComboBox.SelectedItem == this.newProjectItem && string.IsNullOrEmpty(this.newProjectItem.name))
                    this.errorTextBlock.Text = StronglyTypedStringTable.AssignMonitoringProjectCmdViewModel_Error_NewProjectNameEmpty;
                else
                    this.clientSupport.MessageBoxService.RunWithIndeterminateProgressDialog(StringTable.AssignMonitoringProjectCmd_Synchronizing, new Func<IObserver<string>, CancellationToken, Task>(this.SaveAndSyncAsync));
            }
        }

        /// <summary>
        /// The six children are stacked in this order. The error text block comes last, so it sits
        /// below the epoch picker and the new-project fields.
        /// </summary>
        private IUIElementAdapter CreateContent(ICommandControlsService controlsService) => controlsService.CreateStackLayout(CuiOrientation.Vertical, new Func<ICommandControlsService, IUIElementAdapter>[6]
        {
      (Func<ICommandControlsService, IUIElementAdapter>) (service => service.CreateLabel(StringTable.AssignMonitoringProjectCmdUi_MonitoringProject, (Action<ILabelAdapter>) null)),
      new Func<ICommandControlsService, IUIElementAdapter>(this.CreateProjectComboBox),
      (Func<ICommandControlsService, IUIElementAdapter>) (service => service.CreateLabel(StringTable.AssignMonitoringProjectCmdUi_MonitoringEpoch, (Action<ILabelAdapter>) null)),
      new Func<ICommandControlsService, IUIElementAdapter>(this.CreateEpochPicker),
      new Func<ICommandControlsService, IUIElementAdapter>(this.CreateNewProjectContainer),
      new Func<ICommandControlsService, IUIElementAdapter>(this.CreateErrorTextBlock)
        });

        private IUIElementAdapter CreateNewProjectLayout(ICommandControlsService controlsService) => controlsService.CreateStackLayout(CuiOrientation.Vertical, new Action<IStackLayoutAdapter>(this.InitNewProjectLayout), (Func<ICommandControlsService, IUIElementAdapter>)(service => service.CreateLabel(StringTable.AssignMonitoringProjectCmd_NewProjectName_Label, (Action<ILabelAdapter>)null)), new Func<ICommandControlsService, IUIElementAdapter>(this.CreateNewProjectNameTextBox));

        /// <summary>
        /// Copies the text on every change, so the marker's name always matches the text box.
        /// </summary>
        private void OnNewProjectNameChanged() => this.newProjectItem.name = this.newProjectNameTextBox.Text;

        private void OnSelectedProjectChanged()
        {
            if (this.projectComboBox.SelectedItem == this.newProjectItem)
            {
                this.newProjectLayout.Visibility = CuiVisibility.Visible;
            }
            else
            {
                // Collapsed removes the section from the layout. Both the name and the text box
                // are cleared, so returning to the marker starts with an empty name.
                this.newProjectLayout.Visibility = CuiVisibility.Collapsed;
                this.newProjectItem.name = string.Empty;
                this.newProjectNameTextBox.Text = string.Empty;
            }
        }

        private void LoadProjects()
        {
            // The marker is added before the connect projects, so it is the first entry in the
            // list.
            this.projectComboBox.Items.Add(newProjectItem);
            this.clientSupport.MessageBoxService.RunWithIndeterminateProgressDialog(StringTable.AssignMonitoringProjectCmd_Synchronizing, new Func<IObserver<string>, CancellationToken, Task>(this.SignInAndLoadProjectsAsync));
        }

        public string Key => this.commandBase.Key;

        public string Caption
        {
            get => this.commandBase.Caption;
            set => this.commandBase.Caption = value;
        }

        public event EventHandler CaptionChanged
        {
            add => this.commandBase.CaptionChanged += value;
            remove => this.commandBase.CaptionChanged -= value;
        }

        public string Category
        {
            get => this.commandBase.Category;
            set => this.commandBase.Category = value;
        }

        public string CommandName
        {
            get => this.commandBase.CommandName;
            set => this.commandBase.CommandName = value;
        }

        public bool Hidden
        {
            get => this.commandBase.Hidden;
            set => this.commandBase.Hidden = value;
        }

        public string HelpTopic
        {
            get => this.commandBase.HelpTopic;
            set => this.commandBase.HelpTopic = value;
        }

        public ICommandTool[] InternalTools
        {
            get => this.commandBase.InternalTools;
            set => this.commandBase.InternalTools = value;
        }

        public string ImageName
        {
            get => this.commandBase.ImageName;
            set => this.commandBase.ImageName = value;
        }

        public event EventHandler ImageNameChanged
        {
            add => this.commandBase.ImageNameChanged += value;
            remove => this.commandBase.ImageNameChanged -= value;
        }

        public string ShortCaption => this.commandBase.ShortCaption;

        public string ToolTipTitle => this.commandBase.ToolTipTitle;

        public string ToolTipText => this.commandBase.ToolTipText;

        public string DescriptionOnMenu => this.commandBase.DescriptionOnMenu;

        public Feature[] LicenseCodes => this.licenseCodes;

        /// <summary>
        /// Null until the first view exists; afterwards the buttons come from that view.
        /// </summary>
        public IEnumerable<IButtonAdapter> ActionButtons => this.commandView == null ? null : ((IHaveActionButtons)this.commandView).ActionButtons;

        public event EventHandler CanExecuteChanged
        {
            add => this.canExecuteHandler.CanExecuteChanged += value;
            remove => this.canExecuteHandler.CanExecuteChanged -= value;
        }

        public bool CanExecute(object parameter) => this.canExecuteHandler.CanExecute(parameter);

        public bool IsLicenseValid() => this.IsLicenseValidExt();

        /// <summary>
        /// Both actions are wrapped as ReactiveCommand instances; Save is the default button and
        /// Cancel the cancel button.
        /// </summary>
        private IButtonAdapter[] CreateButtons(ICommandControlsService controlsService) => new IButtonAdapter[2]
        {
      controlsService.CreateDefaultButton(StringTable.AssignMonitoringProjectCmd_Save, (ICommand) ReactiveCommand.Create(new Action(this.Save)), (Action<IButtonAdapter>) null),
      controlsService.CreateCancelButton(StringTable.AssignMonitoringProjectCmd_Cancel, (ICommand) ReactiveCommand.Create(new Action(this.Cancel)), (Action<IButtonAdapter>) null)
        };

        private void Cancel() => this.commandView.Close();

        /// <summary>
        /// Delegate.Combine keeps any load action already set on the view and adds OnViewLoaded
        /// after it.
        /// </summary>
        private void OnViewCreated(ICommandView view) => view.OnLoadAction = (Action)Delegate.Combine(view.OnLoadAction, (Action)(() => this.OnViewLoaded()));

        private async void OnViewLoaded()
        {
            string sccmToolMenu = Brimeto.Vce.Lib.Common.Constants.SCCMToolMenu_OBDAVIOTextToolAssignMonitoringProjectCmdViewModel;
            // Projects that set IsOBDAVIOTextProject must be confirmed first; any answer except OK
            // returns without calling SyncPinsAsync.
            if (this.clientSupport.InputSettings.AssumedProject.IsOBDAVIOTextProject)
            {
                if (MessageBox.Show(Monitoring.StronglyTypedStringTable.Monitoring_AssignMonitoringProjectView_NotPinFileWarning_Title, Monitoring.StronglyTypedStringTable.Monitoring_AssignMonitoringProjectView_NotPinFileWarning_Text, MessageBoxButton.OKCancel) != MessageBoxResult.OK)
                    return;
            }
            // Passes the tool-menu constant and no cancellation token to the controller.
            await this.controller.SyncPinsAsync(sccmToolMenu, CancellationToken.None);
        }

        private async Task SaveAndSyncAsync(IObserver<string> progress, CancellationToken cancellationToken)
        {
            try
            {
                // The cast assumes the selected item is a ProjectInfo, which holds for the marker
                // and for every entry AddProject adds.
                await this.controller.SaveAndSyncMonitoringProjectAsync((ProjectInfo)this.projectComboBox.SelectedItem, this.epochPicker.DateTimeUtc);
                // The view closes only when saving and syncing succeed; on any caught error it
                // stays open with the message, so the user can retry.
                this.commandView.Close();
            }
            catch (ApiCallException ex)
            {
                // Maps the API status code to a message. For example, 401 and 403 both give the
                // not-authorized text, 408 gives the timeout text, and a status such as 500 gives
                // the undefined-error text.
                switch (ex.StatusCode)
                {
                    case HttpStatusCode.Unauthorized:
                    case HttpStatusCode.Forbidden:
                        this.errorTextBlock.Text = Brimeto.Vce.Services.Monitoring.StronglyTypedStringTable.Monitoring_SynchronizationNotAuthorized;
                        break;
                    case HttpStatusCode.RequestTimeout:
                        this.errorTextBlock.Text = Brimeto.Vce.Services.Monitoring.StronglyTypedStringTable.Monitoring_SynchronizationTimeout;
                        break;
                    default:
                        this.errorTextBlock.Text = Brimeto.Vce.Services.Monitoring.StronglyTypedStringTable.Monitoring_SynchronizationUndefinedError;
                        break;
                }
            }
            catch (HttpRequestException)
            {
                this.errorTextBlock.Text = Brimeto.Vce.Services.Monitoring.StronglyTypedStringTable.Monitoring_SynchronizationNoInternet;
            }
            catch (InvalidConnectLicenseException)
            {
                this.errorTextBlock.Text = StronglyTypedStringTable.AssignMonitoringProjectCmdViewModel_Error_ConnectLicense;
            }
            catch (Exception ex)
            {
                if (ex.InnerException is HttpRequestException)
                    this.errorTextBlock.Text = StronglyTypedStringTable.AssignMonitoringProjectCmdViewModel_Error_InternetConnectionError;
                else
                    this.errorTextBlock.Text = StronglyTypedStringTable.AssignMonitoringProjectCmdViewModel_Error_ServerError;
            }
            finally
            {
                // Runs on success and on every caught error, so the progress dialog ends either
                // way.
                progress.OnCompleted();
            }
        }

        private IUIElementAdapter CreateProjectComboBox(ICommandControlsService controlsService) => controlsService.CreateComboBox((Action<IComboBoxAdapter>)(adapter =>
                                {
                                    this.projectComboBox = adapter;
                                    // Delegate.Combine appends the handler instead of replacing an
                                    // existing selection action.
                                    this.projectComboBox.OnSelectedIndexChangedAction = (Action)Delegate.Combine(this.projectComboBox.OnSelectedIndexChangedAction, (Action)(() => this.OnSelectedProjectChanged()));
                                }));

        /// <summary>
        /// The upper date is computed once, when the picker is built. The picker is disabled, so
        /// the user cannot edit the value that SaveAndSyncAsync reads from DateTimeUtc.
        /// </summary>
        private IUIElementAdapter CreateEpochPicker(ICommandControlsService controlsService) => controlsService.CreateDateTimePicker(string.Empty, false, false, new DateTime?(), new DateTime?(DateTime.UtcNow.AddHours(1.0)), postCreationAction: (Action<IDateTimePickerAdapter>)(adapter => { this.epochPicker = adapter; adapter.IsEnabled = false; }));

        private IUIElementAdapter CreateNewProjectContainer(ICommandControlsService controlsService) => controlsService.CreateStackLayout(CuiOrientation.Vertical, new Func<ICommandControlsService, IUIElementAdapter>(this.CreateNewProjectLayout));

        private IUIElementAdapter CreateErrorTextBlock(ICommandControlsService controlsService) => controlsService.CreateTextBlock(string.Empty, (Action<ITextBlockAdapter>)(adapter =>
        {
            this.errorTextBlock = adapter;
            this.errorTextBlock.TextWrapping = CuiTextWrapping.Wrap;
        }));

        private void InitNewProjectLayout(IStackLayoutAdapter layout)
        {
            this.newProjectLayout = layout;
            // Starts Hidden, which keeps its layout space. OnSelectedProjectChanged then switches
            // between Visible and Collapsed.
            this.newProjectLayout.Visibility = CuiVisibility.Hidden;
        }

        private IUIElementAdapter CreateNewProjectNameTextBox(ICommandControlsService controlsService) => controlsService.CreateTextBox((Action<ITextBoxAdapter>)(adapter =>
        {
            this.newProjectNameTextBox = adapter;
            // Appended with Delegate.Combine, so every text change updates the marker's name.
            this.newProjectNameTextBox.OnTextChangedAction = (Action)Delegate.Combine(this.newProjectNameTextBox.OnTextChangedAction, (Action)(() => this.OnNewProjectNameChanged()));
        }));

        /// <summary>
        /// Works synchronously and returns an already completed task. Sign-in is shown over the
        /// main window, then the projects are added in name order.
        /// </summary>
        private Task SignInAndLoadProjectsAsync(IObserver<string> progress, CancellationToken cancellationToken)
        {
            ExternalServiceProfileManager.SignIn((System.Windows.Forms.IWin32Window)BrimetoOffice.TheOffice.MainWindow.Form, this.brimetoConnectService, false, false, false, false);
            this.brimetoConnectService.GetProjectsInfo((IProgressBarControl)null).OrderBy(p => p.name).ForEach<ProjectInfo>(new Action<ProjectInfo>(this.AddProject));
            progress.OnCompleted();
            return Task.CompletedTask;
        }

        private void AddProject(ProjectInfo projectInfo)
        {
            this.projectComboBox.Items.Add((object)projectInfo);
            string id = projectInfo.id;
            IMonitoringProject project = this.monitoringProject;
            // A null monitoring project gives a null id to compare against.
            string assignedProjectId = project != null ? project.BrimetoConnectProjectId : (string)null;
            // String equality. For example, with an assigned id of "p2" and sorted projects A (p1)
            // and B (p2), only B becomes the selected item.
            if (!(id == assignedProjectId))
                return;
            this.projectComboBox.SelectedItem = (object)projectInfo;
        }
    }
}
