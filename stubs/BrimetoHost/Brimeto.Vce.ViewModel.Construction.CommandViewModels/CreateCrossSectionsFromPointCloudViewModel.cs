// Stand-in for Brimeto.Vce.ViewModel.Construction.CommandViewModels.CreateCrossSectionsFromPointCloudViewModel of the host
// application's SDK: the view model of the host's "cross sections from a point cloud" panel, holding what its command hands it.
using System;

namespace Brimeto.Vce.ViewModel.Construction.CommandViewModels
{
    public class CreateCrossSectionsFromPointCloudViewModel
    {
        private readonly Action closeCommandAction;

        public CreateCrossSectionsFromPointCloudViewModel(Brimeto.Sdk.Interfaces.Analytics.IAnalyticsReporter analyticsReporter,
            Brimeto.Vce.Interfaces.Client.IProject project, Brimeto.Vce.Interfaces.Core.IProjectInternals projectInternals,
            Brimeto.Vce.Interfaces.ICommandSettings settings, Action closeCommandAction, Func<IDisposable> createWaitCursorFunction)
        {
            AnalyticsReporter = analyticsReporter;
            Project = project;
            ProjectInternals = projectInternals;
            Settings = settings;
            this.closeCommandAction = closeCommandAction;
            CreateWaitCursor = createWaitCursorFunction;
        }

        public Brimeto.Sdk.Interfaces.Analytics.IAnalyticsReporter AnalyticsReporter { get; }
        public Brimeto.Vce.Interfaces.Client.IProject Project { get; }
        public Brimeto.Vce.Interfaces.Core.IProjectInternals ProjectInternals { get; }
        public Brimeto.Vce.Interfaces.ICommandSettings Settings { get; }
        public Func<IDisposable> CreateWaitCursor { get; }

        /// <summary>Closes the command the panel belongs to.</summary>
        public void Close() => closeCommandAction?.Invoke();
    }
}
