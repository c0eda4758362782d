/*
 * Keeps five per-category lists of change rows built from project diffs, and shows one of them in
 * the grid at a time according to the checked toggle button. AddItem and Clear replace a project
 * database's rows by its DBPath, RemovePageItem drops one page's rows, and each of these except
 * RemovePageItem then calls Update to rebind the grid. Update wraps the chosen list in a
 * BindingList, so rows removed through the grid's data source also leave the backing field list.
 * The per-row Apply and Display buttons and the bulk-apply button all route through Apply or
 * MoveTo on the row item.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.ComponentModel;
using EVNETO.Command.Helper;
using EVNETO.Common;


namespace EVNETO.DBManager
{
    public partial class UserCtrlErrorBox : UserControl
    {
        /// <summary>
        /// Names of the two unbound button columns, used both to find or add them in Update and to
        /// tell which button a click hit.
        /// </summary>
        private const string ApplyButtonColumnName = "Apply";
        private const string DisplayButtonColumnName = "Display";

        /// <summary>
        /// Each list may hold rows from several project databases at once; DBPath and PageNodeId on
        /// each row are the keys for every removal below.
        /// </summary>
        private List<ErrorBoxItemParts> _partsItems = new List<ErrorBoxItemParts>();
        private List<ErrorBoxItemConnection> _connectionItems = new List<ErrorBoxItemConnection>();
        private List<ErrorBoxItemTerminal> _terminalItems = new List<ErrorBoxItemTerminal>();
        private List<ErrorBoxItemDevice> _deviceItems = new List<ErrorBoxItemDevice>();
        private List<ErrorBoxItemCable> _cableItems = new List<ErrorBoxItemCable>();

        // ----------------------アイテム全件------------------------
        private BindingList<ErrorBoxItem> _bindingList;

        public UserCtrlErrorBox()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Rebuilds the rows for one project database from its diff: parts, device and cable rows
        /// come from changed symbols, while connection and terminal rows come from each FromTo
        /// entry.
        /// </summary>
        internal void AddItem(string projDBPath, IEnumerable<ChangedSymbol> projDiff)
        {
            // Clearing this database's rows first means a repeated call for the same path replaces
            // its rows rather than duplicating them.
            _partsItems.RemoveAll(x => x.DBPath == projDBPath);
            _connectionItems.RemoveAll(x => x.DBPath == projDBPath);
            _terminalItems.RemoveAll(x => x.DBPath == projDBPath);
            _deviceItems.RemoveAll(x => x.DBPath == projDBPath);
            _cableItems.RemoveAll(x => x.DBPath == projDBPath);
            foreach (var sym in projDiff)
            {
                // Parts, device and cable rows are made only when the symbol itself changed. A
                // symbol with report handles in several categories is added to each matching list.
                if (sym.Status != ObjectDiff.eState.None)
                {
                    // 部品表シンボル
                    if (sym.ReportHandles.Any(x =>
                        x.Category == EVNETO.ProjectObject.SheetAttribute.Category.Buhin ||
                        x.Category == EVNETO.ProjectObject.SheetAttribute.Category.BuhinShukei
                        ))
                    {
                        var cell = new ErrorBoxItemParts(sym);
                        _partsItems.Add(cell);
                    }
                    // 機器符号
                    if (sym.ReportHandles.Any(x => x.Category == EVNETO.ProjectObject.SheetAttribute.Category.DeviceList))
                    {
                        var cell = new ErrorBoxItemDevice(sym);
                        _deviceItems.Add(cell);
                    }
                    // ケーブル符号
                    if (sym.ReportHandles.Any(x => x.Category == EVNETO.ProjectObject.SheetAttribute.Category.CableList))
                    {
                        var cell = new ErrorBoxItemCable(sym);
                        _cableItems.Add(cell);
                    }
                }
                // 接続情報
                if (sym.ReportHandles.Any(x => x.Category == EVNETO.ProjectObject.SheetAttribute.Category.NetList))
                {
                    // One connection row per FromTo entry that changed, or every entry when the
                    // symbol changed; e.g. an unchanged symbol with three entries of which one
                    // changed yields one row.
                    foreach (var conn in sym.FromToList)
                    {
                        ObjectDiff.eState st = conn.Status;
                        if (st != ObjectDiff.eState.None || sym.Status != ObjectDiff.eState.None)
                        {
                            var item = new ErrorBoxItemConnection(sym, conn);
                            // An unchanged entry under a changed symbol takes the symbol's status,
                            // so the row never shows None.
                            if (st == ObjectDiff.eState.None)
                            {
                                st = sym.Status;
                            }
                            item.Status = st;
                            _connectionItems.Add(item);
                        }
                    }
                }
                // 端子台符号
                if (sym.ReportHandles.Any(x => x.Category == EVNETO.ProjectObject.SheetAttribute.Category.Tanshidai))
                {
                    foreach (var conn in sym.FromToList)
                    {
                        ObjectDiff.eState st = conn.Status;
                        if (st != ObjectDiff.eState.None || sym.Status != ObjectDiff.eState.None)
                        {
                            var item = new ErrorBoxItemTerminal(sym, conn);
                            if (st == ObjectDiff.eState.None)
                            {
                                st = sym.Status;
                            }
                            item.Status = st;
                            _terminalItems.Add(item);
                        }
                    }
                }
            }
            // Refreshes only the visible category; with no toggle checked yet, Update returns
            // without touching the grid.
            Update(GetCheckedRadio());
        }

        /// <summary>
        /// Drops every row of one project database from all five lists and rebinds the visible
        /// category.
        /// </summary>
        internal void Clear(string projDBPath)
        {
            _partsItems.RemoveAll(x => x.DBPath == projDBPath);
            _connectionItems.RemoveAll(x => x.DBPath == projDBPath);
            _terminalItems.RemoveAll(x => x.DBPath == projDBPath);
            _deviceItems.RemoveAll(x => x.DBPath == projDBPath);
            _cableItems.RemoveAll(x => x.DBPath == projDBPath);
            Update(GetCheckedRadio());
        }

        /// <summary>
        /// Returns null when no toggle is checked, which is the case before Load sets the parts
        /// toggle.
        /// </summary>
        private RadioButton GetCheckedRadio()
        {
            return new List<RadioButton> { radioButtonParts, radioButtonConnect, radioButtonTerminal, radioButtonDevice, radioButtonCable }
                .FirstOrDefault(x => x.Checked);
        }

        /// <summary>
        /// Binds the parts rows, then checking the parts toggle raises CheckedChanged, which
        /// rebinds through Update.
        /// </summary>
        private void UserCtrlErrorBox_Load(object sender, EventArgs e)
        {
            _bindingList = new BindingList<ErrorBoxItem>();
            foreach (var item in _partsItems)
            {
                _bindingList.Add(item);
            }
            grid.DataSource = _bindingList;
            radioButtonParts.Checked = true;
        }

        /// <summary>
        /// Fires for the toggle being unchecked as well as the one being checked; Update ignores
        /// the unchecked one.
        /// </summary>
        private void radioButtonItem_CheckedChanged(object sender, EventArgs e)
        {
            var radio = sender as RadioButton;
            Update(radio);
        }

        /// <summary>
        /// Rebinds the grid to the category of the given toggle, orders the columns and ensures the
        /// two button columns exist.
        /// </summary>
        private void Update(RadioButton radio)
        {
            if (radio == null || !radio.Checked) return;

            IBindingList bindingList = null;
            this.grid.DataSource = null;
            if (radio == radioButtonParts)
            {
                bindingList = new BindingList<ErrorBoxItemParts>(this._partsItems);
            }
            else if (radio == radioButtonConnect)
            {
                bindingList = new BindingList<ErrorBoxItemConnection>(this._connectionItems);
            }
            else if (radio == radioButtonTerminal)
            {
                bindingList = new BindingList<ErrorBoxItemTerminal>(this._terminalItems);
            }
            else if (radio == radioButtonDevice)
            {
                bindingList = new BindingList<ErrorBoxItemDevice>(this._deviceItems);
            }
            else if (radio == radioButtonCable)
            {
                bindingList = new BindingList<ErrorBoxItemCable>(this._cableItems);
            }
            // Bulk apply is enabled only when the shown category has at least one row.
            buttonApplyAll.Enabled = (bindingList != null && bindingList.Count > 0);

            if (bindingList == null) return;

            this.grid.DataSource = bindingList;

            // Columns are sized to all cells only when rows exist; an empty grid keeps its default
            // widths.
            if (grid.Rows.Count > 0)
            {
                foreach (DataGridViewColumn column in grid.Columns)
                {
                    column.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
                }
            }

            // Page is moved to index 0 after Location, so Page ends up first and Location second.
            DataGridViewColumn colLocation = grid.Columns["Location"];
            if (colLocation != null)
            {
                colLocation.DisplayIndex = 0;
            }
            DataGridViewColumn colPage = grid.Columns["Page"];
            if (colPage != null)
            {
                colPage.DisplayIndex = 0;
            }


            // ボタン列
            if (!grid.Columns.Contains(ApplyButtonColumnName))
            {
                // Unbound button columns survive the DataSource reset. On the first bind they are
                // appended; on later binds the existing ones are moved to the end, Apply first and
                // then Display, so Display is last.
                var applyButtonCol = new DataGridViewButtonColumn()
                {
                    Name = ApplyButtonColumnName,
                    UseColumnTextForButtonValue = true,
                    Text = "反映",
                    HeaderText = string.Empty,
                    AutoSizeMode = DataGridViewAutoSizeColumnMode.DisplayedCells,
                };
                grid.Columns.Add(applyButtonCol);
            }
            else
            {
                grid.Columns[ApplyButtonColumnName].DisplayIndex = grid.Columns.Count - 1;
            }
            if (!grid.Columns.Contains(DisplayButtonColumnName))
            {
                var displayButtonCol = new DataGridViewButtonColumn()
                {
                    Name = DisplayButtonColumnName,
                    UseColumnTextForButtonValue = true,
                    Text = "表示",
                    HeaderText = string.Empty,
                    AutoSizeMode = DataGridViewAutoSizeColumnMode.DisplayedCells,
                };
                grid.Columns.Add(displayButtonCol);
            }
            else
            {
                grid.Columns[DisplayButtonColumnName].DisplayIndex = grid.Columns.Count - 1;
            }
        }

        /// <summary>
        /// Handles clicks on the Apply and Display buttons; header cells (index -1) are ignored.
        /// </summary>
        private async void OnCellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            DataGridView? dgv = sender as DataGridView;
            if (dgv == null || e.RowIndex < 0 || e.ColumnIndex < 0)
            {
                return;
            }
            // Proceeds only if CommandCanceler reports true; this is awaited before the column
            // check, so it runs for a click on any content cell.
            if (!await CommandCanceler.CancelCommand(null))
            {
                return;
            }

            string columnName = dgv.Columns[e.ColumnIndex].Name;
            if (columnName != ApplyButtonColumnName && columnName != DisplayButtonColumnName)
            {
                return;
            }

            // The bound row object is the ErrorBoxItem subclass of the shown category.
            ErrorBoxItem? item = dgv.Rows[e.RowIndex].DataBoundItem as ErrorBoxItem;
            if (item == null)
            {
                return;
            }

            if (columnName == ApplyButtonColumnName)
            {
                this.Apply(item);
            }
            else if (columnName == DisplayButtonColumnName)
            {
                item.MoveTo();
            }
        }

        /// <summary>
        /// Ignores header cells and double-clicks on the Apply column.
        /// </summary>
        private void grid_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            DataGridView? dgv = sender as DataGridView;
            if (dgv == null || e.RowIndex < 0 || e.ColumnIndex < 0)
            {
                return;
            }

            string columnName = dgv.Columns[e.ColumnIndex].Name;
            if (columnName == ApplyButtonColumnName)
            {
                return;
            }

            ErrorBoxItem? item = dgv.Rows[e.RowIndex].DataBoundItem as ErrorBoxItem;
        }

        /// <summary>
        /// Removes every row of one page in one project database, first from the shown list and
        /// then from all five stored lists.
        /// </summary>
        public void RemovePageItem(string dbPath, long pageId)
        {
            // 現在表示しているアイテムから削除
            if (this.grid.DataSource is IBindingList bindingList)
            {
                // Matches are collected first because removing from the list while enumerating it
                // would break the enumeration.
                var forDeleteitem = new List<ErrorBoxItem>();
                foreach (object row in bindingList)
                {
                    var item = row as ErrorBoxItem;
                    if (item != null && item.PageNodeId == pageId && item.DBPath == dbPath)
                    {
                        forDeleteitem.Add(item);
                    }
                }
                foreach (var item in forDeleteitem)
                {
                    bindingList.Remove(item);
                }
            }

            // 記憶しているデータから削除
            _partsItems.RemoveAll(x => x.PageNodeId == pageId && x.DBPath == dbPath);
            _connectionItems.RemoveAll(x => x.PageNodeId == pageId && x.DBPath == dbPath);
            _terminalItems.RemoveAll(x => x.PageNodeId == pageId && x.DBPath == dbPath);
            _deviceItems.RemoveAll(x => x.PageNodeId == pageId && x.DBPath == dbPath);
            _cableItems.RemoveAll(x => x.PageNodeId == pageId && x.DBPath == dbPath);
        }


        /// <summary>
        /// Applies one row, then removes it from the shown list and so from its backing list.
        /// </summary>
        private void Apply(ErrorBoxItem item)
        {
            if (item == null) return;

            // 反映
            item.Apply();

            // DataGridViewのListから削除
            if (this.grid.DataSource is IBindingList bindingList)
            {
                // For a connection row, every other shown row of the same symbol is removed too,
                // since applying one connection covers that symbol.
                bindingList.Remove(item);


                // 接続の場合、同じシンボルを削除
                if (item is ErrorBoxItemConnection changedItem)
                {
                    // The cast holds because a connection row only appears while the connection
                    // list is bound.
                    var connItems = bindingList as BindingList<ErrorBoxItemConnection>;
                    connItems.Where(x => x.Symbol == changedItem.Symbol)
                        .ToList().ForEach(sym => connItems.Remove(sym));
                }
            }
        }

        /// <summary>
        /// Applies every row of the shown category.
        /// </summary>
        private void buttonApplyAll_Click(object sender, EventArgs e)
        {
            if (this.grid.DataSource is IBindingList bindingList)
            {
                // Rows are copied out first because Apply removes them from the bound list during
                // the loop.
                var items = new List<ErrorBoxItem>();
                foreach (object row in bindingList)
                {
                    items.Add(row as ErrorBoxItem);
                }
                foreach (var item in items)
                {
                    this.Apply(item);
                }
            }
        }

    }
}
