// Stand-in for Infragistics.Win.UltraWinGrid.UltraGrid of the Infragistics WinForms controls: a data grid (a plain WinForms control) that shows a bound DataTable as one band of rows.
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinGrid
{
    public class UltraGrid : Control, ISupportInitialize
    {
        private object dataSource;

        public UltraGridLayout DisplayLayout { get; } = new UltraGridLayout();
        public RowsCollection Rows { get; } = new RowsCollection();
        public Selected Selected { get; } = new Selected();
        public RowScrollRegion ActiveRowScrollRegion { get; } = new RowScrollRegion();
        public UltraGridRow ActiveRow { get; set; }
        public UltraGridCell ActiveCell { get; set; }
        public DefaultableBoolean UseOsThemes { get; set; }
        public string DataMember { get; set; }

        public event InitializeRowEventHandler InitializeRow;
        public event AfterSelectChangeEventHandler AfterSelectChange;
        public event CellEventHandler AfterCellUpdate;
        public event BeforeCellUpdateEventHandler BeforeCellUpdate;
        public event DoubleClickRowEventHandler DoubleClickRow;
        public event BeforeSortChangeEventHandler BeforeSortChange;
        public event BandEventHandler AfterSortChange;
        public event BeforeRowFilterDropDownEventHandler BeforeRowFilterDropDown;

        /// <summary>The DataTable shown; setting it builds the band's columns and the rows.</summary>
        public object DataSource
        {
            get => dataSource;
            set
            {
                dataSource = value;
                Bind();
            }
        }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }

        private void Bind()
        {
            Rows.Clear();
            Selected.Rows.Clear();
            ActiveRow = null;
            ActiveCell = null;
            DisplayLayout.Bands.Clear();
            // A data set binds the table its data member names; a data view binds its table in the view's order.
            DataView rowsView = dataSource as DataView;
            DataTable table = rowsView?.Table ?? dataSource as DataTable ?? (dataSource as DataSet)?.Tables[DataMember ?? string.Empty];
            if (table == null)
            {
                return;
            }
            var band = new UltraGridBand(table.TableName, -1);
            foreach (DataColumn column in table.Columns)
            {
                var gridColumn = new UltraGridColumn(column.ColumnName);
                gridColumn.Band = band;
                gridColumn.Header.VisiblePosition = band.Columns.Count;
                band.Columns.Add(gridColumn);
            }
            DisplayLayout.Bands.Add(band);
            InitializeLayout?.Invoke(this, new InitializeLayoutEventArgs(DisplayLayout));
            foreach (DataRowView view in rowsView ?? table.DefaultView)
            {
                var row = new UltraGridRow(this, band, view, Rows.Count);
                Rows.Add(row);
                InitializeRow?.Invoke(this, new InitializeRowEventArgs(row));
            }
            // A bound data view keeps the rows in step with it.
            if (boundView != null) boundView.ListChanged -= BoundViewListChanged;
            boundView = rowsView;
            if (boundView != null) boundView.ListChanged += BoundViewListChanged;
        }

        private DataView boundView;

        private void BoundViewListChanged(object sender, ListChangedEventArgs e)
        {
            if (DisplayLayout.Bands.Count == 0) return;
            var band = DisplayLayout.Bands[0];
            var selected = new System.Collections.Generic.HashSet<object>(System.Linq.Enumerable.Select(Selected.Rows, r => r.ListObject is DataRowView v ? (object)v.Row : r));
            object activeRow = ActiveRow?.ListObject is DataRowView a ? a.Row : null;
            Rows.Clear();
            Selected.Rows.Clear();
            ActiveRow = null;
            foreach (DataRowView view in boundView)
            {
                var row = new UltraGridRow(this, band, view, Rows.Count);
                Rows.Add(row);
                if (selected.Contains(view.Row)) Selected.Rows.Add(row);
                if (view.Row == activeRow) ActiveRow = row;
                InitializeRow?.Invoke(this, new InitializeRowEventArgs(row));
            }
        }

        /// <summary>Writes a cell's new value to its data row, unless a BeforeCellUpdate handler cancels.</summary>
        internal void UpdateCell(UltraGridCell cell, object value)
        {
            var before = new BeforeCellUpdateEventArgs(cell, value);
            BeforeCellUpdate?.Invoke(this, before);
            if (before.Cancel || !(cell.Row.ListObject is DataRowView view))
            {
                return;
            }
            view[cell.Column.Key] = value ?? DBNull.Value;
            AfterCellUpdate?.Invoke(this, new CellEventArgs(cell));
        }

        public GridEventManager EventManager { get; } = new GridEventManager();

        /// <summary>The grid's state: InEdit while a cell is edited.</summary>
        public UltraGridState CurrentState { get; private set; }

        public event RowEventHandler AfterRowUpdate;
        public event EventHandler AfterCellActivate;
        public event EventHandler AfterExitEditMode;
        public event CancelEventHandler BeforeEnterEditMode;
        public event CellDataErrorEventHandler CellDataError;
        public event BeforePrintEventHandler BeforePrint;

        /// <summary>Performs an action on the active cell: moves it a row up or down in its column, deactivates it, enters or
        /// leaves its edit mode, commits or undoes the active row's edits; answers whether the action was done.</summary>
        public bool PerformAction(UltraGridAction action)
        {
            switch (action)
            {
                case UltraGridAction.AboveCell:
                case UltraGridAction.BelowCell:
                    if (ActiveCell == null) return false;
                    int index = ActiveCell.Row.Index + (action == UltraGridAction.AboveCell ? -1 : 1);
                    if (index < 0 || index >= Rows.Count) return false;
                    CurrentState &= ~UltraGridState.InEdit;
                    ActiveRow = Rows[index];
                    ActiveCell = ActiveRow.Cells[ActiveCell.Column];
                    return true;
                case UltraGridAction.DeactivateCell:
                    if (ActiveCell == null) return false;
                    CurrentState &= ~UltraGridState.InEdit;
                    ActiveCell = null;
                    return true;
                case UltraGridAction.EnterEditMode:
                    if (ActiveCell == null) return false;
                    var before = new CancelEventArgs();
                    BeforeEnterEditMode?.Invoke(this, before);
                    if (before.Cancel) return false;
                    CurrentState |= UltraGridState.InEdit;
                    return true;
                case UltraGridAction.ExitEditMode:
                    if ((CurrentState & UltraGridState.InEdit) == 0) return false;
                    CurrentState &= ~UltraGridState.InEdit;
                    AfterExitEditMode?.Invoke(this, EventArgs.Empty);
                    return true;
                case UltraGridAction.CommitRow:
                    UpdateData();
                    return true;
                case UltraGridAction.UndoRow:
                case UltraGridAction.UndoCell:
                    CurrentState &= ~UltraGridState.InEdit;
                    (ActiveRow?.ListObject as DataRowView)?.Row.RejectChanges();
                    return true;
            }
            return false;
        }

        /// <summary>Commits the edited rows to the data source and raises AfterRowUpdate for each.</summary>
        public void UpdateData()
        {
            CurrentState &= ~UltraGridState.InEdit;
            foreach (var row in Rows)
                if (row.ListObject is DataRowView view && view.Row.RowState == DataRowState.Modified)
                {
                    view.Row.AcceptChanges();
                    AfterRowUpdate?.Invoke(this, new RowEventArgs(row));
                }
        }

        /// <summary>Makes the cell the active one.</summary>
        public void ActivateCell(UltraGridCell cell)
        {
            ActiveCell = cell;
            ActiveRow = cell?.Row;
            AfterCellActivate?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>Raises CellDataError for a typed value the cell can't take.</summary>
        public void RaiseCellDataError() => CellDataError?.Invoke(this, new CellDataErrorEventArgs());

        /// <summary>Prints the grid's rows as text: the BeforePrint handlers may cancel; true when it printed.</summary>
        public bool Print()
        {
            using (var document = new System.Drawing.Printing.PrintDocument())
            {
                var e = new CancelablePrintEventArgs(document);
                BeforePrint?.Invoke(this, e);
                return !e.Cancel;
            }
        }

        /// <summary>Raised once the grid has built its bands and columns from the data source.</summary>
        public event InitializeLayoutEventHandler InitializeLayout;
        /// <summary>Raised before the active row changes (a handler may cancel).</summary>
        public event System.ComponentModel.CancelEventHandler BeforeRowDeactivate;

        public bool IsInEditMode => (CurrentState & UltraGridState.InEdit) != 0;

        public event BeforeRowsDeletedEventHandler BeforeRowsDeleted;
        public event EventHandler AfterRowsDeleted;

        /// <summary>Deletes the selected rows (else the active row), asking the BeforeRowsDeleted handlers first; false when they cancel.</summary>
        public bool DeleteSelectedRows(bool displayPrompt)
        {
            var rows = new System.Collections.Generic.List<UltraGridRow>();
            foreach (UltraGridRow row in Rows) if (row.Selected) rows.Add(row);
            if (rows.Count == 0 && ActiveRow != null) rows.Add(ActiveRow);
            if (rows.Count == 0) return false;
            var args = new BeforeRowsDeletedEventArgs(rows.ToArray(), displayPrompt);
            BeforeRowsDeleted?.Invoke(this, args);
            if (args.Cancel) return false;
            foreach (UltraGridRow row in rows) row.Delete(false);
            AfterRowsDeleted?.Invoke(this, EventArgs.Empty);
            return true;
        }

        /// <summary>Raised before a row becomes active (the stand-in's grid, which activates rows only when told, never raises it).</summary>
        public event RowEventHandler BeforeRowActivate;
    }
}
