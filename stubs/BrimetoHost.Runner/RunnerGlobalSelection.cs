// Stand-in for the host's selection service as the UI SDK sees it (Brimeto.Sdk.UI.IGlobalSelection): the host stand-in's
// selection of each project (Brimeto.Vce.Core.GlobalSelection), the current one being the office's project; the selection
// a change replaced can be taken back once.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reactive.Linq;
using Brimeto.Sdk.UI;
using Brimeto.Vce.Core;
using Brimeto.Vce.Interfaces.Client;
using Brimeto.Vce.Interfaces.Core;
using Brimeto.Vce.Interfaces.SnapIn;
using Brimeto.Vce.UI.UIManager;

namespace Brimeto.Host.Runner
{
    public class RunnerGlobalSelection : IGlobalSelection, IDisposable
    {
        private readonly Dictionary<IProject, uint[]> previous = new Dictionary<IProject, uint[]>();

        /// <summary>Passes on the host stand-in's selection changes until the runner ends (the host's own selection
        /// service lives as long as the host).</summary>
        public RunnerGlobalSelection()
        {
            GlobalSelection.SelectionEdited += OnSelectionEdited;
        }

        public void Dispose() => GlobalSelection.SelectionEdited -= OnSelectionEdited;

        private void OnSelectionEdited(object sender, ProjectEventArgs e) => SelectionEdited?.Invoke(sender, e);

        private static IProject Current => BrimetoOffice.TheOffice.CurrentProject;

        public ISelectionSetAlgebra GetItems(IProject project) => GlobalSelection.Items(project);

        public ISelectionSetAlgebra Items => GetItems(Current);

        public void SetSelection(uint[] serialsToSelect)
        {
            Remember(Current);
            GlobalSelection.Items(Current).Set(serialsToSelect, true);
        }

        /// <summary>The stand-in's selection holds whole entities: the parts of them given are not kept.</summary>
        public void SetSelection(uint[] serialsToSelect, IDictionary<uint, ISelectionRelatedData> subSelection) => SetSelection(serialsToSelect);

        public void ClearSelection() => SetSelection(new uint[0]);

        public event ProjectEventHandler SelectionEdited;

        public IObservable<ProjectEventArgs> SelectionEditedObservable =>
            Observable.FromEvent<ProjectEventHandler, ProjectEventArgs>(h => (s, e) => h(e), h => SelectionEdited += h, h => SelectionEdited -= h);

        public ICollectionOfEntities SelectedMembers => GetSelectedMembers(Current);

        public ICollectionOfEntities GetSelectedMembers(IProject project) => GlobalSelection.SelectedMembers(project);

        public void UndoSelection(IProject project)
        {
            if (!previous.TryGetValue(project, out var serials))
                return;
            previous.Remove(project);
            GlobalSelection.Items(project).Set(serials, true);
        }

        public bool CanUndoSelection(IProject project) => previous.ContainsKey(project);

        private void Remember(IProject project) => previous[project] = GlobalSelection.SelectedMembers(project).Select(e => e.SerialNumber).ToArray();
    }
}
