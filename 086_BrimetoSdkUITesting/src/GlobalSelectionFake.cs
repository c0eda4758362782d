using System;
using System.Collections.Generic;
using System.Linq;
using System.Reactive.Linq;
using Brimeto.Vce.Core;
using Brimeto.Vce.Interfaces.Core;
using Brimeto.Vce.Interfaces.SnapIn;

namespace Brimeto.Sdk.UI.Testing
{
    public partial class GlobalSelectionFake : IGlobalSelection
    {
        /// <summary>
        /// Selection fake that holds serials in memory and resolves them to entities through the
        /// project's concordance on demand.
        /// </summary>
        private readonly IClientSupport m_ClientSupport;
        private readonly List<uint> m_Serials;
        private readonly Dictionary<uint, ISelectionRelatedData> m_SubSelect;

        public GlobalSelectionFake(IClientSupport clientSupport)
        {
            m_ClientSupport = clientSupport;
            m_Serials = new List<uint>();
            m_SubSelect = new Dictionary<uint, ISelectionRelatedData>();
            // Wraps the SelectionEdited event so each subscription attaches its own handler and
            // detaches it on dispose; the sender is dropped and only the args are pushed.
            m_SelectionEditedObservable = Observable.FromEvent<ProjectEventHandler, ProjectEventArgs>(
                handler => (sender, args) => handler(args),
                handler => SelectionEdited += handler,
                handler => SelectionEdited -= handler);
        }

        /// <summary>
        /// Lets a test raise SelectionEdited with chosen args without changing the stored
        /// selection.
        /// </summary>
        public void FireSelectionEdited(ProjectEventArgs argsToSend)
        {
            SelectionEdited?.Invoke(this, argsToSend);
        }

        public ISelectionSetAlgebra GetItems(Brimeto.Vce.Interfaces.Client.IProject project)
        {
            return GetSelectionSetAlgebra(project);
        }

        /// <summary>
        /// Reads the assumed project at call time, so it follows later changes to input settings.
        /// </summary>
        public ISelectionSetAlgebra Items => GetSelectionSetAlgebra(m_ClientSupport.InputSettings.AssumedProject);

        public void SetSelection(uint[] serialsToSelect)
        {
            m_Serials.Clear();
            // Duplicate serials are kept, so the same entity can appear twice in SelectedMembers.
            m_Serials.AddRange(serialsToSelect);
            // The event carries the assumed project, not one passed by the caller.
            OnSelectionEdited(new ProjectEventArgs(m_ClientSupport.InputSettings.AssumedProject));
        }

        public void ClearSelection()
        {
            m_Serials.Clear();
            OnSelectionEdited(new ProjectEventArgs(m_ClientSupport.InputSettings.AssumedProject));
        }

        public event ProjectEventHandler SelectionEdited;

        private System.IObservable<ProjectEventArgs> m_SelectionEditedObservable;
        /// <summary>
        /// Listen to the editing event from selection with an observable.
        /// </summary>
        public System.IObservable<ProjectEventArgs> SelectionEditedObservable => m_SelectionEditedObservable;

        public ICollectionOfEntities SelectedMembers => GetSelectedMembers(m_ClientSupport.InputSettings.AssumedProject);

        public ICollectionOfEntities GetSelectedMembers(Brimeto.Vce.Interfaces.Client.IProject project)
        {
            var result = new EntityList();
            // The project must implement IProjectInternals or the cast throws; lookups run in
            // selection order.
            result.AddRange(m_Serials.Select(x => ((IProjectInternals)project).Concordance.Lookup(x)));
            return result;
        }

        /// <summary>
        /// Undo the current selection to a previous version without causing any selection event; the selection changed event won't be fired
        /// This API is designed with the caller being a persistent/undoable transaction.
        /// </summary>
        /// <param name="project">project that contains the selection to undo.</param>
        public void UndoSelection(Brimeto.Vce.Interfaces.Client.IProject project)
        {
        }

        /// <summary>
        /// Checks to see if the selection can be undone once.
        /// </summary>
        /// <param name="project">project that contains the selection to undo.</param>
        public bool CanUndoSelection(Brimeto.Vce.Interfaces.Client.IProject project)
        {
            // Selection history is not tracked, so undo is never available and UndoSelection does
            // nothing.
            return false;
        }

        /// <summary>
        /// Fires the collection changed event for selection.
        /// </summary>
        /// <param name="e">The <see cref="ProjectEventArgs"/> instance containing the event data.</param>
        protected virtual void OnSelectionEdited(ProjectEventArgs e)
        {
            SelectionEdited?.Invoke(this, e);
        }

        public void SetSelection(uint[] serialsToSelect, IDictionary<uint, ISelectionRelatedData> subSelection)
        {
            m_Serials.Clear();
            m_Serials.AddRange(serialsToSelect);
            // This overload replaces the sub-selection; the single-argument overload leaves
            // existing sub-selection untouched.
            m_SubSelect.Clear();
            foreach (var kvp in subSelection)
            {
                // Dictionary.Add cannot hit a duplicate key here because the source is itself a
                // dictionary and the target was just cleared.
                m_SubSelect.Add(kvp.Key, kvp.Value);
            }

            OnSelectionEdited(new ProjectEventArgs(m_ClientSupport.InputSettings.AssumedProject));
        }

        private void Call_with_set_serials(System.Collections.IEnumerable serials, bool notUsed)
        {
            SetSelection(serials.Cast<uint>().ToArray());
        }
        
        private void Call_with_append_serials(System.Collections.IEnumerable serials, bool notUsed)
        {
            // Appends without clearing, so already selected serials may be added again.
            m_Serials.AddRange(serials.Cast<uint>());
            OnSelectionEdited(new ProjectEventArgs(m_ClientSupport.InputSettings.AssumedProject));
        }
    }
}
