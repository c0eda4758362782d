// Stand-in for Brimeto.Vce.UI.Controls.SpreadsheetViewBase of the host application: a view window showing one grid, with only the members the parts call.
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;

namespace Brimeto.Vce.UI.Controls
{
    public abstract class SpreadsheetViewBase : ViewWindowBase
    {
        /// <summary>Set while the view itself changes the global selection, so it ignores the echo.</summary>
        protected bool m_SuppressSelectionEvent;

        /// <summary>The grid's context menu.</summary>
        protected ContextMenu GridContext { get; } = new ContextMenu();

        protected abstract DisposingUltraGrid GridControl { get; }

        protected abstract UltraGridBand MainBand { get; set; }

        /// <summary>Gives the grid's columns their editors.</summary>
        protected virtual void CustomizeColumns()
        {
            if (GridControl != null)
            {
                SetEditors(GridControl);
            }
        }

        protected virtual void SetEditors(DisposingUltraGrid gridControl)
        {
        }

        /// <summary>Sets up a column of the main band; it shows while the visibility setting reads true.</summary>
        protected UltraGridColumn SetColumn(string key, int width, string caption, Activation activation, Action<bool> setVisible, Func<bool> getVisible,
            HAlign cellAlign, HAlign headerAlign, AllowRowSummaries allowRowSummaries)
        {
            UltraGridColumn column = MainBand.Columns[key];
            column.Width = width;
            column.Header.Caption = caption;
            column.CellActivation = activation;
            column.Hidden = !getVisible();
            column.CellHAlign = cellAlign;
            column.HeaderHAlign = headerAlign;
            column.AllowRowSummaries = allowRowSummaries;
            return column;
        }

        /// <summary>The serial number of the entity a row shows (its "Serial" column).</summary>
        protected uint SerialFromRow(UltraGridRow row)
        {
            return (uint)((DataRowView)row.ListObject)["Serial"];
        }

        /// <summary>Called when the host closes the view.</summary>
        protected virtual void OnClosing(CancelEventArgs e)
        {
        }

        /// <summary>Selects the rows of the members selected in the current project (the view's own echo suppressed meanwhile).</summary>
        protected void SelectUsingGlobalSelection()
        {
            var project = Brimeto.Vce.UI.UIManager.BrimetoOffice.TheOffice.CurrentProject;
            if (GridControl == null || project == null)
                return;
            var selected = new System.Collections.Generic.HashSet<uint>(System.Linq.Enumerable.Select(
                System.Linq.Enumerable.OfType<Brimeto.Vce.Interfaces.SnapIn.IUnique>(Brimeto.Vce.Core.GlobalSelection.SelectedMembers(project.VceCoreProject)), u => u.SerialNumber));
            m_SuppressSelectionEvent = true;
            try
            {
                GridControl.Selected.Rows.Clear();
                foreach (UltraGridRow row in GridControl.Rows)
                    if (selected.Contains(SerialFromRow(row)))
                        GridControl.Selected.Rows.Add(row);
            }
            finally
            {
                m_SuppressSelectionEvent = false;
            }
        }
    }
}
