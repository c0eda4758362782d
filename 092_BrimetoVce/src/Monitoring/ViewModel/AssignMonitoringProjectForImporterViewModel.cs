/*
 * Drives a dialog that links the input settings' assumed project to a monitoring project, either
 * an existing one or a newly created one. When the view activates, the load command fetches
 * project info on a background task and publishes a list headed by a placeholder entry for a new
 * project. OkCommand is enabled by CanOk, which watches the selection and the typed name. Running
 * it creates a project when the placeholder is selected and a name is typed, assigns the project
 * through the monitoring service, and then calls the ok callback. Failures set ErrorMessage
 * instead of closing the dialog, and CancelCommand only calls the cancel callback.
 */
using System;
using System.Threading.Tasks;
using System.Reactive.Disposables;
using ReactiveUI;
using Brimeto.Vce.Monitoring.Enum;
using Brimeto.Vce.Services.Monitoring.Interfaces;
using Brimeto.Vce.Services.Construction.BrimetoConnect.JsonClasses;
using Brimeto.Vce.Services.Monitoring.Exceptions;
using Brimeto.Vce.Interfaces.Services;
using System.Collections.Generic;
using System.Linq;
using Brimeto.Vce.Services.BrimetoConnect;
using Brimeto.Sdk.UI;

namespace Brimeto.Vce.Monitoring.ViewModel
{
    public partial class AssignMonitoringProjectForImporterViewModel : ReactiveObject, IActivatableViewModel, IDisposable
    {
        private readonly Action _okCallback;
        private readonly Action _cancelCallback;
        private readonly IMonitoringService _monitoringService;
        private readonly IBrimetoConnectService _brimetoConnectService;
        private readonly IClientSupport _clientSupport;

        public AssignMonitoringProjectForImporterViewModel(IBrimetoConnectService brimetoConnectService,IMonitoringService monitoringService,IClientSupport clientSupport, Action okCallback, Action cancelCallback)
        {
            _brimetoConnectService = brimetoConnectService;
            _clientSupport = clientSupport;
            _okCallback = okCallback;
            _cancelCallback = cancelCallback;
            _monitoringService = monitoringService;
            CancelCommand = ReactiveCommand.Create(Cancel);

            // The command's results are observed on the main-thread scheduler.
            LoadBrimetoConnectProjectsCommand = ReactiveCommand.CreateFromTask(DoLoadBrimetoConnectProjectsCommand,
    outputScheduler: RxApp.MainThreadScheduler);

            // Each activation of the view reloads the list, and the subscription is tied to the
            // activation scope, so deactivating disposes it.
            this.WhenActivated(dispose =>
                LoadBrimetoConnectProjectsCommand.Execute()
                .Subscribe()
                .DisposeWith(dispose));

            //Apply validators to SelectedProject & NewProjectName fields, for button validation
            this.WhenAnyValue(
            x => x.SelectedMonitoringProject,
            x => x.NewProjectName)
                .Subscribe(_ => CanOk());

            // The can-execute stream re-evaluates CanOk whenever the selection or the typed name
            // changes, so the OK button follows both.
            OkCommand = ReactiveCommand.Create(Ok,
            this.WhenAnyValue(
            x => x.SelectedMonitoringProject,
            x => x.NewProjectName,
            (projectInfo, newProjectName) => CanOk()));

            this.WhenAnyValue(x => x.SelectedMonitoringProject)
                .Subscribe(OnShowProjectDetails);
        }

        private List<ProjectInfo> _monitoringProjectList;
        public List<ProjectInfo> MonitoringProjectList { get => _monitoringProjectList; set => this.RaiseAndSetIfChanged(ref _monitoringProjectList, value); }

        private bool _isLoading;
        public bool IsLoading { get => _isLoading; set => this.RaiseAndSetIfChanged(ref _isLoading, value); }

        private string _newProjectName;
        public string NewProjectName { get => _newProjectName; set => this.RaiseAndSetIfChanged(ref _newProjectName, value); }
        private bool _isCreateProjectSectionNotVisible = true;
        public bool IsCreateProjectSectionNotVisible { get => _isCreateProjectSectionNotVisible; set => this.RaiseAndSetIfChanged(ref _isCreateProjectSectionNotVisible, value); }

        private ProjectInfo _selectedMonitoringProject;
        public ProjectInfo SelectedMonitoringProject { get => _selectedMonitoringProject; set => this.RaiseAndSetIfChanged(ref _selectedMonitoringProject, value); }

        /// <summary>
        /// Id that marks the placeholder entry; CanOk and Ok compare the selection's id against it
        /// to tell the placeholder apart from a real project.
        /// </summary>
        private const string _newProjectKey = "0";
        private readonly ProjectInfo _newProject = new ProjectInfo { name = StronglyTypedStringTable.AssignMonitoringProjectCmdViewModel_NewProjectLabel, id = _newProjectKey };
       
        private string _errorMessage;
        public string ErrorMessage { get => _errorMessage; set => this.RaiseAndSetIfChanged(ref _errorMessage, value); }

        private async Task DoLoadBrimetoConnectProjectsCommand()
        {
            try
            {
                IsLoading = true;
                // Fetching runs on a pool thread so the service call does not block the caller,
                // and an ExternalServiceException thrown inside it surfaces through the await and
                // is caught below.
                await Task.Factory.StartNew(LoadBrimetoConnectProjects);
            }
            catch (ExternalServiceException)
            {
                ErrorMessage = StronglyTypedStringTable.AssignMonitoringProjectCmdViewModel_Error_ServerError;
            }
            finally
            {
                // Runs on success and failure alike, so the busy flag never stays set after
                // loading ends.
                IsLoading = false;
            }
        }
        
        private void LoadBrimetoConnectProjects()
        {
            // The placeholder always sits first, ahead of the fetched projects sorted by name; for
            // example, fetched projects C and A give the list placeholder, A, C.
            var projects = new List<ProjectInfo> { _newProject};          
            projects.AddRange(_brimetoConnectService.GetProjectsInfo(null).OrderBy(p => p.name));        
            MonitoringProjectList = projects;
        }


        /// <summary>
        /// A typed name alone enables OK; otherwise a real project must be selected. For example,
        /// with the placeholder selected and an empty name the result is false, and typing "X"
        /// turns it true.
        /// </summary>
        public bool CanOk()
        {
            if (!string.IsNullOrEmpty(NewProjectName))
            {
                return true;
            }

            if(SelectedMonitoringProject != null)
            {
                return SelectedMonitoringProject.id != _newProjectKey;
            }

            return false;
        }

        private void Ok()
        {
            // A project is created only when a name is typed and the placeholder is selected; a
            // typed name with an existing project selected falls through to assigning that
            // existing project, and the name is ignored.
            if(!string.IsNullOrEmpty(NewProjectName) && SelectedMonitoringProject.id==_newProjectKey)
            {
                try
                {
                    IsLoading = true;
                    // The created project replaces the selection, so the assignment on the next
                    // line uses its id and name.
                    SelectedMonitoringProject = _monitoringService.CreateBrimetoConnectMonitoringProject(NewProjectName);
                    _monitoringService.SetMonitoringProject(_clientSupport.InputSettings.AssumedProject, SelectedMonitoringProject.id, SelectedMonitoringProject.name, null);
                }
                catch (InvalidConnectLicenseException)
                {
                    // Returning here skips the ok callback, leaving the dialog open with the
                    // licence message shown.
                    ErrorMessage = StronglyTypedStringTable.AssignMonitoringProjectCmdViewModel_Error_ConnectLicense;
                    return;
                }
                catch (Exception)
                {
                    ErrorMessage = StronglyTypedStringTable.AssignMonitoringProjectCmdViewModel_Error_ServerError;
                    return;
                }
                finally
                {
                    // Clears the busy flag on every exit from the creation branch, including both
                    // early returns.
                    IsLoading = false;
                }
            }
            else
            {
                _monitoringService.SetMonitoringProject(_clientSupport.InputSettings.AssumedProject, SelectedMonitoringProject.id, SelectedMonitoringProject.name, null);
            }
           
            // Reached only after an assignment that did not throw in the creation branch.
            _okCallback?.Invoke();
        }

        private void Cancel()
        {
            _cancelCallback?.Invoke();
        }

        public ReactiveCommand<System.Reactive.Unit, System.Reactive.Unit> LoadBrimetoConnectProjectsCommand { get => _loadBrimetoConnectProjectsCommand; set => this.RaiseAndSetIfChanged(ref _loadBrimetoConnectProjectsCommand, value); }

        public ReactiveCommand<System.Reactive.Unit, System.Reactive.Unit> OkCommand { get => _okCommand; set => this.RaiseAndSetIfChanged(ref _okCommand, value); }

        public ReactiveCommand<System.Reactive.Unit, System.Reactive.Unit> CancelCommand { get => _cancelCommand; set => this.RaiseAndSetIfChanged(ref _cancelCommand, value); }

        
        private ReactiveCommand<System.Reactive.Unit, System.Reactive.Unit> _loadBrimetoConnectProjectsCommand;
        private ReactiveCommand<System.Reactive.Unit, System.Reactive.Unit> _okCommand;
        private ReactiveCommand<System.Reactive.Unit, System.Reactive.Unit> _cancelCommand;

        /// <summary>
        /// Disposes each command that has been set.
        /// </summary>
        public void Dispose()
        {
            LoadBrimetoConnectProjectsCommand?.Dispose();
            OkCommand?.Dispose();
            CancelCommand?.Dispose();
        }

        /// <summary>
        /// Backs the WhenActivated call in the constructor, which runs its block each time a view
        /// activates this view model.
        /// </summary>
        private readonly ViewModelActivator _activator= new ViewModelActivator();

        public ViewModelActivator Activator => _activator;
    }
}
