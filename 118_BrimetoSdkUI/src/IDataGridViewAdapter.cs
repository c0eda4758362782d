using System;
using System.Collections.Generic;

namespace Brimeto.Sdk.UI
{
    /// <summary> 
    /// DataGridView for the 3D eXchange Pro SDK.
    /// Exposure to the user is via the NewDataGridView struct.
    /// </summary>
    public interface IDataGridViewAdapter<T> : IUIElementAdapter, IHaveMarginConfig, IHandleLoadedAndUnloaded, IMouseEventAdapter
    {
        /// <summary>
        /// Gets or Sets whether the user can delete rows.
        /// </summary>
        bool CanUserDeleteRows { get; set; }

        /// <summary>
        /// Gets the collection of columns for the DataGridView.
        /// </summary>
        IDataGridColumnAdapter[] Columns { get; }

        /// <summary>
        /// Gets or Sets the items to display.
        /// </summary>
        T[] Items { get; set; }

        /// <summary>
        /// Adds an item to the collection backing the DataGridView.
        /// </summary>
        /// <param name="index">The index at which to add.</param>
        /// <param name="item">The item to add.</param>
        void InsertItem(int index, T item);

        /// <summary>
        /// Removes an item from the collection backing the DataGridView.
        /// </summary>
        /// <param name="item">The item to remove.</param>
        void RemoveItem(T item);

        /// <summary>
        /// Callback to invoke when a row is double clicked.
        /// </summary>
        Action<T> DoubleClickRowAction { get; set; }

        /// <summary>
        /// Callback to invoke when rows are deleted.
        /// </summary>
        Action<T[]> DeletedRowsAction { get; set; }

        /// <summary>
        /// An observable of the currently selects items. Emits new selection when selection changes.
        /// </summary>
        IObservable<T[]> SelectionObservable { get; }

        /// <summary>
        /// Sets the selected items.
        /// </summary>
        void SetSelection(IEnumerable<T> selectedItems);

        /// <summary>
        /// Clears any selected items in the grid.
        /// </summary>
        void ClearSelection();

        /// <summary>
        /// Gets or Sets the SelectionMode of the DataGridView.
        /// </summary>
        DataGridSelectionMode SelectionMode { get; set; }

        /// <summary>
        /// Helper function for CUI legislation. Shows currently selected rows.
        /// </summary>
        void ShowRowSelection(bool showSelection);

        /// <summary>
        /// Sets the selected item on the DataGridView.
        /// </summary>
        void SetSelectedItem(T selectedItem);

        /// <summary>
        /// All items currently selected in the DataGridView.
        /// </summary>
        T[] SelectedItems { get; }
       
    }
}
