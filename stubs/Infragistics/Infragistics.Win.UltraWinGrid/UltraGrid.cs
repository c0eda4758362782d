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
            if (!(dataSource is DataTable table))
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
            foreach (DataRowView view in table.DefaultView)
            {
                var row = new UltraGridRow(this, band, view, Rows.Count);
                Rows.Add(row);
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

        private bool inEditMode;

        /// <summary>Performs an action on the active cell: moves it a row up or down in its column, deactivates it, or
        /// enters or leaves its edit mode; answers whether the action was done. Rows write through to their data at once,
        /// so committing or undoing a row has nothing left to do.</summary>
        public bool PerformAction(UltraGridAction action)
        {
            switch (action)
            {
                case UltraGridAction.AboveCell:
                case UltraGridAction.BelowCell:
                    if (ActiveCell == null) return false;
                    int index = ActiveCell.Row.Index + (action == UltraGridAction.AboveCell ? -1 : 1);
                    if (index < 0 || index >= Rows.Count) return false;
                    inEditMode = false;
                    ActiveRow = Rows[index];
                    ActiveCell = ActiveRow.Cells[ActiveCell.Column];
                    return true;
                case UltraGridAction.DeactivateCell:
                    if (ActiveCell == null) return false;
                    inEditMode = false;
                    ActiveCell = null;
                    return true;
                case UltraGridAction.EnterEditMode:
                    if (ActiveCell == null || inEditMode) return false;
                    inEditMode = true;
                    return true;
                case UltraGridAction.ExitEditMode:
                    if (!inEditMode) return false;
                    inEditMode = false;
                    AfterExitEditMode?.Invoke(this, System.EventArgs.Empty);
                    return true;
                default:
                    return ActiveRow != null;
            }
        }

        /// <summary>Raised once the grid has built its bands and columns from the data source.</summary>
        public event InitializeLayoutEventHandler InitializeLayout;
        /// <summary>Raised when a cell leaves its edit mode.</summary>
        public event System.EventHandler AfterExitEditMode;
        /// <summary>Raised before the active row changes (a handler may cancel).</summary>
        public event System.ComponentModel.CancelEventHandler BeforeRowDeactivate;

        public bool IsInEditMode => inEditMode;
    }
}
