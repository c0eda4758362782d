using Brimeto.Vce.Geometry;
using Brimeto.Vce.Interfaces.Client;
using Brimeto.Vce.Interfaces.Core;
using Brimeto.Vce.Interfaces.SnapIn;
using System.Collections.Generic;
using System;
using Brimeto.Vce.Core;

namespace Brimeto.Sdk.UI
{
    /// <summary>
    /// Interface by which the arious selection features are available to the user.
    /// </summary>
    public interface IGlobalSelection
    {
        /// <summary>
        /// Returns selection for a project
        /// </summary>
        ISelectionSetAlgebra GetItems(IProject project);
        /// <summary>
        /// Selection for the CurrentProject.
        /// </summary>
        ISelectionSetAlgebra Items { get; }

        /// <summary>
        /// set selection for the some serial numbers.
        /// </summary>
        /// <param name="serialsToSelect">list of serial number to be set to selection list</param>
        void SetSelection(uint[] serialsToSelect);
        /// <summary>
        /// set selection for the some serial numbers with sub selection.
        /// </summary>
        /// <param name="serialsToSelect">list of serial number to be set to selection list</param>
        /// <param name="subSelection">Pass null to set the complete serial selection</param>
        void SetSelection(uint[] serialsToSelect, IDictionary<uint, ISelectionRelatedData> subSelection);
        /// <summary>
        /// clear selection
        /// </summary>
        void ClearSelection();
        /// <summary>
        /// An event that is called when selection state changes.
        /// </summary>
        event ProjectEventHandler SelectionEdited;
        /// <summary>
        /// An Observable that is called when selecton state changes.
        /// </summary>
        IObservable<ProjectEventArgs> SelectionEditedObservable { get; }
        /// <summary>
        /// Read-only interface to access the selected member's data.
        /// </summary>
        ICollectionOfEntities SelectedMembers { get; }
        /// <summary>
        /// Reference to the current selection collection
        /// </summary>
        ICollectionOfEntities GetSelectedMembers(IProject project);
        /// <summary>
        /// Undo selection.
        /// </summary>
        void UndoSelection(IProject project);
        /// <summary>
        /// Whether the Undo is possible.
        /// </summary>
        bool CanUndoSelection(IProject project);
    }
}
