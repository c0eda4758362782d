// Stand-in for the host's global selection service (the UI SDK's IGlobalSelection): the members the user selected in a
// project, kept by the host stand-in's GlobalSelection; the project is the one the input settings assume. Its edited
// event tells the selections made through it.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reactive.Linq;
using Brimeto.Sdk.UI;
using Brimeto.Vce.Core;
using Brimeto.Vce.Interfaces.Client;
using Brimeto.Vce.Interfaces.Core;
using Brimeto.Vce.Interfaces.SnapIn;

namespace Brimeto.Host.Runner
{
    public class RunnerGlobalSelection : IGlobalSelection
    {
        private readonly IInputSettings inputSettings;

        public RunnerGlobalSelection(IInputSettings inputSettings)
        {
            this.inputSettings = inputSettings;
            SelectionEditedObservable = Observable.FromEvent<ProjectEventHandler, ProjectEventArgs>(
                handler => (sender, args) => handler(args),
                handler => SelectionEdited += handler,
                handler => SelectionEdited -= handler);
        }

        public event ProjectEventHandler SelectionEdited;

        public IObservable<ProjectEventArgs> SelectionEditedObservable { get; }

        public ISelectionSetAlgebra Items => GetItems(inputSettings.AssumedProject);

        public ICollectionOfEntities SelectedMembers => GetSelectedMembers(inputSettings.AssumedProject);

        public ISelectionSetAlgebra GetItems(IProject project) => GlobalSelection.Items(project);

        public ICollectionOfEntities GetSelectedMembers(IProject project) => GlobalSelection.SelectedMembers(project);

        public void SetSelection(uint[] serialsToSelect)
        {
            Items.Set(serialsToSelect, true);
            SelectionEdited?.Invoke(this, new ProjectEventArgs(inputSettings.AssumedProject));
        }

        /// <summary>The host keeps no selection of sub-entities: the serial numbers are selected whole.</summary>
        public void SetSelection(uint[] serialsToSelect, IDictionary<uint, ISelectionRelatedData> subSelection) => SetSelection(serialsToSelect);

        public void ClearSelection()
        {
            Items.Clear();
            GlobalSelection.RaiseSelectionEdited(inputSettings.AssumedProject);
            SelectionEdited?.Invoke(this, new ProjectEventArgs(inputSettings.AssumedProject));
        }

        /// <summary>The stand-in keeps no earlier selections, so there is none to go back to.</summary>
        public void UndoSelection(IProject project)
        {
        }

        public bool CanUndoSelection(IProject project) => false;
    }
}
