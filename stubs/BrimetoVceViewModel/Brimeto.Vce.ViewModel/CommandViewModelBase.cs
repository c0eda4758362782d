// Stand-in for Brimeto.Vce.ViewModel.CommandViewModelBase of the host application's SDK: the base of a command panel's view model,
// holding the project it works on, the command's remembered settings and the action that closes the command.
using System;
using Brimeto.Vce.Interfaces;
using Brimeto.Vce.Interfaces.Client;
using Brimeto.Vce.Interfaces.Core;

namespace Brimeto.Vce.ViewModel
{
    public class CommandViewModelBase : Brimeto.Sdk.UI.ViewModelBase, IProvideCommandSettings
    {
        public CommandViewModelBase(IProject project, IProjectInternals projectInternals, Action closeCommandAction, ICommandSettings settings)
        {
            MyProject = project;
            MyProjectInternals = projectInternals;
            m_CloseCommandAction = closeCommandAction;
            CommandSettings = settings;
        }

        public IProject MyProject { get; }

        public IProjectInternals MyProjectInternals { get; }

        public ICommandSettings CommandSettings { get; }

        /// <summary>Closes the command the view model belongs to.</summary>
        protected readonly Action m_CloseCommandAction;
    }
}
