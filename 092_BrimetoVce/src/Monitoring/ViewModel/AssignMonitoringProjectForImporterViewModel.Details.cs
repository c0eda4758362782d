namespace Brimeto.Vce.Monitoring.ViewModel
{
    public partial class AssignMonitoringProjectForImporterViewModel
    {
        /// <summary>The new-project section shows only while the "new project" entry is the selected one.</summary>
        private void OnShowProjectDetails(Brimeto.Vce.Services.Construction.BrimetoConnect.JsonClasses.ProjectInfo project)
        {
            IsCreateProjectSectionNotVisible = project?.id != _newProjectKey;
        }
    }
}
