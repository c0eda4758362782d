/*
 * Runs the catalog dialog. The group combo box picks a catalog group, and that group's product,
 * option and assembly tables are read into gridMain, gridOption and the assembly list. Rows from
 * the two left grids are dragged or button-added into the selected assembly, whose parts show in
 * gridParts. A ListChanged on _assemblies enables buttonSave, and that enabled state is the
 * unsaved flag SaveAssemblyIfChanged checks before group switches, imports, edits, selections and
 * closing. Edit mode unlocks the left grids, and buttonUpdate writes their changes back, records
 * shape changes for OnFormClosed and reloads the group. Layout and column visibility persist as
 * JSON in the temp folder.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Drawing;
using System.Windows.Forms;
using Newtonsoft.Json; //for Form Size/Location
using EVNETO.Common.Attribute;
using EVNETO.GUI;
using EVNETO.GUI.DataGridViewAutoFilter;
using System.IO;
using EVNETO.Common.SQLite;
using EVNETO.Common.Utility;
using System.Data;
using EVNETO.Command.Circuit;
using EVNETO.Common.EVNETOApp;
using EVNETO.Cabinet;
using EVNETO.Common.Interaction;
using System.Diagnostics;


namespace EVNETO.Catalog
{
    /// <summary>
    /// カタログ管理ダイアログ
    /// </summary>
    public partial class FormCatalog : Form
    {
        /// <summary>
        /// カタログ機能を選択モードで開く場合にtrueを設定する
        /// </summary>
        public bool IsSelectMode { get; set; }

        /// <summary>
        /// カタログ機能を選択モードで開いた場合に、選択したアセンブリまたは
        /// カタログデータが参照できる
        /// </summary>
        public object SelectedItem { get; private set; }

        /// <summary>
        /// 現在有効なグループ名称
        /// </summary>
        public string ActiveGroup
        {
            // Reads the combo box text, so it follows the selection at once; inside SetActiveGroup
            // it already names the new group while _assemblyGroup still names the group whose
            // assemblies are loaded.
            get
            {
                return comboBoxGroup.Text;
            }
        }
        /// <summary>
        /// Group requested by the constructor caller. OnLoad selects it only when the database's
        /// group list contains it and falls back to index 0 otherwise, so an unknown name opens the
        /// first group.
        /// </summary>
        private string _initialGroup;

        /// <summary>
        /// 表示中グループのアセンブリテーブル
        /// </summary>
        private DataTable _assemblyTable;

        /// <summary>
        /// _assemblyTable を読み込んだグループ名称
        /// </summary>
        private string _assemblyGroup;

        /// <summary>
        /// Resolved on every use. Each CatalogManager and DBConnectionAdapter in this class is
        /// created from it inside the handler that needs it.
        /// </summary>
        private string DBFilePath
        {
            get
            {
                return SystemManager.Instance.CatalogDBPath;
            }
        }

        #region Open状態の初期値

        /// <summary>
        /// Set by the caller before showing. OnShown applies a non-empty value as the auto-filter
        /// value of the MAKER column in both gridMain and gridOption.
        /// </summary>
        public string InitialMaker { private get; set; }
        /// <summary>
        /// Applied in OnShown as a FAMILY filter on gridMain only; gridOption is not filtered by
        /// family.
        /// </summary>
        public string InitialFamily { private get; set; }

        /// <summary>
        /// Applied in OnShown by searching gridMain's CATALOGNO column. This moves the current cell
        /// to the first match rather than filtering the rows.
        /// </summary>
        public string InitialCatalogNo { private get; set; }

        /// <summary>
        /// Compared in OnShown with each assembly list item's ToString text. The first equal item
        /// is selected, and no match leaves the selection made during loading.
        /// </summary>
        public string InitialAssemblyName { private get; set; }

        #endregion


        /// <summary>
        /// カタログ機能を選択モードで開いた場合に、選択したアセンブリまたは
        /// カタログデータを返す
        /// </summary>
        public CatalogRecord SelectedCatalogRecord 
        { 
            // Returns a selected CatalogRecord unchanged. For a selected assembly it returns the
            // record of its first non-option display item. It returns null when nothing is
            // selected, when the assembly holds only options, or for any other selection type.
            get 
            {
                if (SelectedItem is CatalogRecord)
                {
                    return SelectedItem as CatalogRecord;
                }

                if (SelectedItem is CatalogAssembly)
                {
                    var firstEntry = (SelectedItem as CatalogAssembly).DisplayItems.FirstOrDefault(x => !x.IsOption);
                   
                    if (firstEntry != null)
                    {
                        return firstEntry.Record as CatalogRecord;
                    }
                }

                return null;
            } 
        }

        #region ブラウザ表示状態キャッシュ

        /// <summary>
        /// Gridコラムの表示/非表示・フィルタ等を設定するコンテキストメニュー
        /// </summary>
        EVNETO.GUI.Control.ColumnVisibleSettingContextMenuStrip _contextMenuColumnVisible = null;
        /// <summary>
        /// Built once on first use and shared by gridMain and gridOption. GridCellMouseClick sets
        /// Grid and ColumnIndex before each show, and the clear-filter and freeze handlers read
        /// those two properties to know which grid and column the menu was opened for.
        /// </summary>
        EVNETO.GUI.Control.ColumnVisibleSettingContextMenuStrip ContextMenuColumnVisible
        {
            get 
            {
                if (_contextMenuColumnVisible == null)
                {
                    _contextMenuColumnVisible = new EVNETO.GUI.Control.ColumnVisibleSettingContextMenuStrip();

                    // [すべてのフィルタを解除]メニューを表示する
                    var clearFilter = new ToolStripMenuItem("すべてのフィルタをクリア");
                    clearFilter.CheckOnClick = false;
                    clearFilter.Click += ClearFilter_Click;
                    _contextMenuColumnVisible.Items.Add(clearFilter);
                    _contextMenuColumnVisible.Items.Add(new ToolStripSeparator());
                    // [この列で固定]メニューを表示する
                    var freezeColumnOn = new ToolStripMenuItem("この列で固定");
                    freezeColumnOn.Click += FreezeColumnOn_Click;
                    _contextMenuColumnVisible.Items.Add(freezeColumnOn);
                    var freezeColumnOff = new ToolStripMenuItem("すべての固定を解除");
                    freezeColumnOff.Click += FreezeColumnOff_Click;
                    _contextMenuColumnVisible.Items.Add(freezeColumnOff);
                }

                return _contextMenuColumnVisible; 
            }
        }

        private void ClearFilter_Click(object sender, EventArgs e)
        {
            if (_contextMenuColumnVisible == null) { return; }

            // Passes the whole grid to RemoveFilter, matching the menu text of clearing all
            // filters at once rather than only the clicked column's filter.
            DataGridViewAutoFilterColumnHeaderCell.RemoveFilter(_contextMenuColumnVisible.Grid);
        }

        
        private void FreezeColumnOn_Click(object sender, EventArgs e)
        {
            if (_contextMenuColumnVisible == null) { return; }

            var grid = _contextMenuColumnVisible.Grid;
            // Every column is unfrozen first so only the new freeze point applies. DataGridView
            // also freezes all columns to the left of a frozen one, so right-clicking the header
            // of column index 3 leaves columns 0 to 3 fixed while the rest scroll.
            foreach (DataGridViewColumn column in grid.Columns)
            {
                column.Frozen = false;
            }

            grid.Columns[_contextMenuColumnVisible.ColumnIndex].Frozen = true;
        }

        /// <summary>
        /// Resets the Frozen flag on every column of the grid the menu was opened for, so all
        /// columns scroll again.
        /// </summary>
        private void FreezeColumnOff_Click(object sender, EventArgs e)
        {
            if (_contextMenuColumnVisible == null) { return; }

            var grid = _contextMenuColumnVisible.Grid;
            foreach (DataGridViewColumn column in grid.Columns)
            {
                column.Frozen = false;
            }
        }

        /// <summary>
        /// カタロググループメニュー
        /// </summary>
        private ContextMenuStrip _subMenu = null;

        /// <summary>
        /// Built once on first use. It also assigns the four _subMenuItem fields, which stay null
        /// until the menu has been requested; GroupSubMenuOpening then sets their Enabled state
        /// before each display.
        /// </summary>
        private ContextMenuStrip SubMenu
        {
            get
            {
                if (_subMenu == null)
                {
                    _subMenu = new ContextMenuStrip();
                    
                    _subMenuItemAdd = new ToolStripMenuItem("作成");
                    _subMenuItemAdd.Click += AddGroupClick;
                    _subMenu.Items.Add(_subMenuItemAdd);

                    _subMenuItemDel = new ToolStripMenuItem("削除");
                    _subMenuItemDel.Click += DelGroupClick;
                    _subMenu.Items.Add(_subMenuItemDel);

                    _subMenuItemCopy = new ToolStripMenuItem("コピー");
                    _subMenuItemCopy.Click += CopyGroupClick;
                    _subMenu.Items.Add(_subMenuItemCopy);

                    _subMenuItemRename = new ToolStripMenuItem("名前変更");
                    _subMenuItemRename.Click += RenameGroupClick;
                    _subMenu.Items.Add(_subMenuItemRename);

                    _subMenu.Items.Add(new ToolStripSeparator());

                    var importCmd = new ToolStripMenuItem("インポート");
                    importCmd.Click += ImportClick;
                    _subMenu.Items.Add(importCmd);

                    var exportCmd = new ToolStripMenuItem("エクスポート");
                    exportCmd.Click += ExportClick;
                    _subMenu.Items.Add(exportCmd);
                }

                return _subMenu;
            }
        }
        /// <summary>
        /// Kept as fields so GroupSubMenuOpening can enable or disable them. The import and export
        /// items are always enabled, so they are not stored.
        /// </summary>
        private ToolStripMenuItem _subMenuItemAdd;
        private ToolStripMenuItem _subMenuItemDel;
        private ToolStripMenuItem _subMenuItemCopy;
        private ToolStripMenuItem _subMenuItemRename;

        #endregion ブラウザ表示状態キャッシュ

        /// <summary>
        /// アセンブリリスト
        /// </summary>
        BindingList<CatalogAssembly> _assemblies = new BindingList<CatalogAssembly>();

        /// <summary>
        /// アセンブリ内容リスト
        /// </summary>
        BindingList<CatalogParts> _assemParts = new BindingList<CatalogParts>();

        /// <summary>
        /// 形状が変わったキャビネットとターゲットグループの情報
        /// </summary>
        Dictionary<long, CatalogShapeRecord> _changedShapes = new Dictionary<long, CatalogShapeRecord>();

        /// <summary>
        /// 追加点数が入力する前の行を保持させるためにタグに入力された追加(new)行を保持する
        /// </summary>
        private List<DataRow> _addedMainRow;
        /// <summary>
        /// Rows created through TableNewRow while editing are recorded here and in _addedMainRow.
        /// SwitchEditMode(true) replaces both lists and NewCatalogRow appends to them, so they must
        /// exist while the edit-mode handler is attached. buttonUpdate passes them to
        /// RemoveEmptyRows and then sets them to null.
        /// </summary>
        private List<DataRow> _addedOptionRow;

        /// <summary>
        /// Holds at most one search window. Ctrl+F creates it only while this is null, and
        /// OnSearchClosing disposes it and resets the field so the next Ctrl+F can open a new
        /// window bound to the focused grid.
        /// </summary>
        private FormSearch _searchDlg;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public FormCatalog(string group = null)
        {
            // The designer controls must exist before the handlers and sizes below touch them.
            InitializeComponent();

            // 表示幅調整
            this.gridOption.RowTemplate.Height = this.gridOption.Font.Height + 10;
            // Row heights follow each grid's font plus 10 pixels instead of the designer's fixed
            // 16. A font 15 pixels high therefore gives rows 25 pixels high.
            this.gridParts.RowTemplate.Height = this.gridParts.Font.Height + 10;
            this.gridMain.RowTemplate.Height = this.gridMain.Font.Height + 10;


            // マウス右クリックでのカラムメニュー
            this.gridMain.DataSourceChanged += new EventHandler(GridDataSourceChanged);
            // Each group switch assigns a new DataSource, so this handler runs again and
            // FormBase.FilterAppend re-adds the filter header cells to the newly generated
            // columns. CellMouseClick opens the column menu from those headers.
            this.gridOption.DataSourceChanged += new EventHandler(GridDataSourceChanged);
            this.gridMain.CellMouseClick += GridCellMouseClick;
            this.gridOption.CellMouseClick += GridCellMouseClick;



            // The list box shows the BindingList directly, so adding, removing or resetting
            // _assemblies updates it. Each item is displayed through its ToString text.
            listBoxAssembly.DataSource = _assemblies;

            FormBase.SetDoubleBuffer(gridMain, true);
            FormBase.SetDoubleBuffer(gridOption, true);

            // Validation is display-driven. CellErrorTextNeeded supplies the error marks, and
            // HasErrorText reads them back before an update.
            gridMain.CellErrorTextNeeded += GridCellErrorTextNeeded;
            gridOption.CellErrorTextNeeded += GridCellErrorTextNeeded;
            // Both grids share one key handler for scrolling, paste, delete and search shortcuts.
            // GridKeyDown itself checks ReadOnly before pasting or deleting.
            gridMain.KeyDown += GridKeyDown;
            gridOption.KeyDown += GridKeyDown;

            // What a double click does depends on the grid's ReadOnly state. In browse mode it
            // selects a record in select mode; in edit mode it picks a drawing file.
            gridMain.CellDoubleClick += GridCellDoubleClick;
            gridOption.CellDoubleClick += GridCellDoubleClick;

            // buttonSave doubles as the unsaved-assembly flag, so it starts disabled. It is
            // enabled only by AssembliesChanged.
            buttonSave.Enabled = false;
            _initialGroup = group;
        }
        #region Grid(bgGridの前身)オートフィルタメニュー

        private void GridDataSourceChanged(object sender, EventArgs e)
        {
            // Called on every DataSource change, including the null assignments made when no group
            // is active.
            var grid = sender as DataGridView; if (grid == null) { return; }
            FormBase.FilterAppend(grid, null);
        }

        private void GridCellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            // Only a right click on a column header opens the menu. RowIndex -1 is the header row
            // and a negative ColumnIndex is the row-header corner, so cells and the corner are
            // ignored.
            if (e.RowIndex != -1 || e.ColumnIndex < 0 || e.Button != MouseButtons.Right) { return; }

            var grid = sender as DataGridView;

            // Closing first drops any menu still open for another grid or column. The shared menu
            // is then rebound and shown at the cursor.
            ContextMenuColumnVisible.Close();
            // [列の表示/非表示]を閉じる

            // コンテキストメニューの表示
            ContextMenuColumnVisible.Grid = grid;
            ContextMenuColumnVisible.ColumnIndex = e.ColumnIndex;
            ContextMenuColumnVisible.Show(Cursor.Position);
        }


        #endregion


        #region コラム状態保持

        private string MainGridVisibleStatePath
        {
            get
            {
                // Stored in the current user's temp folder under the grid's Name, so every
                // FormCatalog instance shares the file. DeleteCacheFiles removes it when the cache
                // is rejected.
                return Path.Combine(Path.GetTempPath(), gridMain.Name + ".json");
            }
        }
        
        private string OptionGridVisibleStatePath
        {
            get
            {
                return Path.Combine(Path.GetTempPath(), gridOption.Name + ".json");
            }
        }

        #endregion



        /// <summary>
        /// Load event handler
        /// </summary>
        /// <param name="e"></param>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            // No assembly is selected yet, so the assembly and add buttons start disabled.
            // Selecting an assembly later re-enables them through
            // listBoxAssembly_SelectedValueChanged.
            SwitchButtonEnable(false);

            // グループリスト取得
            var manager = new CatalogManager(DBFilePath);
            // The group list drives the combo box. With no groups, nothing is selected and the
            // grids stay without a data source.
            var groups = manager.GetGroupList();

            if (groups.Any())
            {
                // コンボボックスに登録する
                this.comboBoxGroup.Items.AddRange(groups.ToArray());

                int selIndex = 0;
                if (!string.IsNullOrEmpty(_initialGroup) && groups.Contains(_initialGroup))
                {
                    selIndex = groups.IndexOf(_initialGroup);
                }

                // Setting SelectedIndex raises comboBoxGroup_SelectedIndexChanged, which loads the
                // group through SetActiveGroup. buttonSave is still disabled here, so no save
                // prompt appears. For example, groups A, B and C with _initialGroup B select index
                // 1.
                comboBoxGroup.SelectedIndex = selIndex;
            }
            

            // Runs after the group is bound so SetGrid can find the DataTable and detach any
            // edit-mode handlers. The form therefore opens in browse mode.
            SwitchEditMode(false);

            // The right panel's minimum width is the right edge of the assembly delete button plus
            // 10 pixels. At designer values that is 272 + 54 + 10 = 336.
            var lowMargin = buttonDelAssembly.Right + 10;
            this.splitContainerMain.Panel2MinSize = lowMargin;

            var state = FormSizeState.Load();

            // Saved geometry is applied only when it was recorded at the current DPI, because
            // pixel sizes from another scale would misplace controls. Otherwise the caches are
            // discarded.
            if (state != null && state.Dpi == DeviceDpi)
            {
                // Giving the grids the form's BindingContext lets them bind their BindingSource
                // and generate columns while still in OnLoad. The saved column visibility then has
                // columns to apply to.
                gridMain.BindingContext = this.BindingContext;
                gridOption.BindingContext = this.BindingContext;

                try
                {
                    ControlUtility.LoadVisibleState(MainGridVisibleStatePath, gridMain);
                    ControlUtility.LoadVisibleState(OptionGridVisibleStatePath, gridOption);
                    // ロード時のコラム表示異常チェック
                    if ((gridMain.Columns.Count > 0 && !gridMain.Columns.Cast<DataGridViewColumn>().Any(c => c.Visible && c.Width > 0)) ||
                        (gridOption.Columns.Count > 0 && !gridOption.Columns.Cast<DataGridViewColumn>().Any(c => c.Visible && c.Width > 0)))
                    {
                        // A cache that leaves a non-empty grid with no visible column of positive
                        // width is treated as corrupt. Throwing sends control to the catch block,
                        // which deletes the caches and rebinds the group.
                        throw new Exception("破損したグリッド設定キャッシュを検知しました。");
                    }

                    // アセンブリ編集で必要なサイズを割けない場合は、スプリットの棒の位置を合わせる
                    var availableWidthForMain = state.Width - lowMargin - splitContainerMain.SplitterWidth;
                    // Keeps the right panel wide enough for the assembly buttons. With a saved
                    // width of 1247, lowMargin 336 and a 5-pixel splitter, a saved distance of 950
                    // becomes 906. Nothing is clamped when the computed width is zero or negative.
                    if (state.SplDistMain > availableWidthForMain && availableWidthForMain > 0)
                    {
                        state.SplDistMain = availableWidthForMain;
                    }

                    // Applies location, size and the three splitter distances to the form. An
                    // exception here also lands in the catch block.
                    state.SetTo(this);
                }
                catch (Exception)
                {
                    // 何らかの例外発生時はコラムの表示状態を破棄
                    DeleteCacheFiles();
                    // After the cache files are deleted, the active group is reloaded so the grids
                    // get newly read tables. This replaces any column state that was partly
                    // applied before the failure.
                    if (!string.IsNullOrEmpty(this.ActiveGroup))
                    {
                        SetActiveGroupImpl(ActiveGroup);
                    }
                }
            }
            else
            {
                // There is no saved state, or it comes from another DPI, so the column and size
                // caches are removed and not reused.
                DeleteCacheFiles();
            }

            #region リサイズ対応

            // アセンブリ／アセンブリ内容
            listBoxAssembly.Anchor = AnchorStyles.Top | AnchorStyles.Left;
            // The anchors are reduced to Top and Left so that only the Resize handlers below set
            // the width and height of these controls.
            gridParts.Anchor = AnchorStyles.Top | AnchorStyles.Left;
            EventHandler replaceOnResizeAssembly = (s, ev) =>
            {
                listBoxAssembly.Left = 4;
                // Math.Max(10, ...) keeps a positive size when a panel is dragged nearly closed.
                // The 8 is a 4-pixel margin on each side.
                listBoxAssembly.Width = Math.Max(10, splitContainerRight.Panel1.ClientSize.Width - 8);
                listBoxAssembly.Height = Math.Max(10, splitContainerRight.Panel1.ClientSize.Height - listBoxAssembly.Top - 4);  // 左下パネルの下端は4px隙間を持つ
            };
            splitContainerRight.Panel1.Resize += replaceOnResizeAssembly;
            // Resize fires only when the panel size changes, so each handler is called once by
            // hand to lay out the controls for the restored size.
            replaceOnResizeAssembly(null, null); // 起動時にリサイズを手動実行

            EventHandler replaceOnResizeParts = (s, ev) =>
            {
                gridParts.Left = 4;
                gridParts.Width = Math.Max(10, splitContainerRight.Panel2.ClientSize.Width - 8);
                // The parts grid stops 10 pixels above the save button. With the designer's button
                // top at 554 and grid top at 41, the height is 503.
                gridParts.Height = Math.Max(10, buttonSave.Top - gridParts.Top - 10);  // 10はボタン上側との隙間
            };
            splitContainerRight.Panel2.Resize += replaceOnResizeParts;
            replaceOnResizeParts(null, null); // 起動時にリサイズを手動実行




            // 製品/付属品リスト
            splitContainerLeft.Anchor = AnchorStyles.Top | AnchorStyles.Left;
            EventHandler replaceOnResizeLeft = (s, ev) =>
            {
                splitContainerLeft.Left = 4;
                // The left split container fills the left main panel, with 4 pixels free on each
                // side and at the bottom below its designer top.
                splitContainerLeft.Width = Math.Max(10, splitContainerMain.Panel1.ClientSize.Width - 8);
                splitContainerLeft.Height = Math.Max(10, splitContainerMain.Panel1.ClientSize.Height - splitContainerLeft.Top - 4);  // 左下パネルの下端は4px隙間を持つ
            };
            splitContainerMain.Panel1.Resize += replaceOnResizeLeft;
            replaceOnResizeLeft(null, null); // 起動時にリサイズを手動実行

            // 製品パネル内
            gridMain.Anchor = AnchorStyles.Top | AnchorStyles.Left;
            gridOption.Anchor = AnchorStyles.Top | AnchorStyles.Left;
            buttonAddMainItem.Anchor = AnchorStyles.Top | AnchorStyles.Left;
            buttonDelMain.Anchor = AnchorStyles.Top | AnchorStyles.Left;
            buttonAddOption.Anchor = AnchorStyles.Top | AnchorStyles.Left;
            buttonDelOption.Anchor = AnchorStyles.Top | AnchorStyles.Left;
            EventHandler replaceOnResizeMain = (s, ev) =>
            {
                // The add button sits 4 pixels from the panel's right edge and the delete button 4
                // pixels left of it. For a panel 862 pixels wide, the add button's left is 862 -
                // 69 - 4 = 789 and the delete button's is 789 - 54 - 4 = 731.
                buttonAddMainItem.Left = splitContainerLeft.Panel1.ClientSize.Width - buttonAddMainItem.Width - 4;
                buttonDelMain.Left = buttonAddMainItem.Left - buttonDelMain.Width - 4;

                gridMain.Left = 4;
                gridMain.Width = Math.Max(10, splitContainerLeft.Panel1.ClientSize.Width - 8);
                gridMain.Height = Math.Max(10, splitContainerLeft.Panel1.ClientSize.Height - gridMain.Top - 4);  // 下は4px隙間
            };

            splitContainerLeft.Panel1.Resize += replaceOnResizeMain;
            replaceOnResizeMain(null, null); // 起動時にリサイズを手動実行

            // 付属品パネル内
            EventHandler replaceOnResizeOption = (s, ev) =>
            {
                // Uses the same placement rule as the product panel, applied to the option panel's
                // buttons and grid.
                buttonAddOption.Left = splitContainerLeft.Panel2.ClientSize.Width - buttonAddOption.Width - 4;
                buttonDelOption.Left = buttonAddOption.Left - buttonDelOption.Width - 4;

                gridOption.Left = 4;
                gridOption.Width = Math.Max(10, splitContainerLeft.Panel2.ClientSize.Width - 8);
                gridOption.Height = Math.Max(10, splitContainerLeft.Panel2.ClientSize.Height - gridOption.Top - 4);  // 下は4px隙間
            };
            splitContainerLeft.Panel2.Resize += replaceOnResizeOption;
            replaceOnResizeOption(null, null); // 起動時にリサイズを手動実行

            #endregion

        }

        /// <summary>
        /// 起動時にキャッシュ読み込みをNGにしたときのキャッシュファイル破棄
        /// <para>現在の所Log出力しないで捨てる</para>
        /// </summary>
        private void DeleteCacheFiles()
        {
            // The third path must match FormSizeState.FormSizeStatePath. Each deletion has its own
            // try so a locked or missing file does not stop the others, and failures are dropped
            // without logging.
            foreach (var filePath in new[]{
                       MainGridVisibleStatePath,
                       OptionGridVisibleStatePath,
                       Path.Combine(Path.GetTempPath(),typeof(FormCatalog).Name+"Size.json"),
                       })
            {
                try
                {
                    if (File.Exists(filePath))
                    {
                        File.Delete(filePath);
                    }
                }
                catch {  }
            }
        }

        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);

            // Runs after OnLoad, so the grids are bound and their auto-filter header cells exist.
            // The maker filter is applied to both grids.
            if (!string.IsNullOrEmpty(InitialMaker))
            {
                var makerCol = CatalogManager.CatalogFields.MAKER.ToString();

                // Columns depend on the loaded table, so each lookup is guarded. The as-cast with
                // ?. skips headers that are not auto-filter cells.
                if (gridMain.Columns.Contains(makerCol))
                {
                    (gridMain.Columns[makerCol].HeaderCell as DataGridViewAutoFilterColumnHeaderCell)?.UpdateFilter(InitialMaker);
                }

                if (gridOption.Columns.Contains(makerCol))
                {
                    (gridOption.Columns[makerCol].HeaderCell as DataGridViewAutoFilterColumnHeaderCell)?.UpdateFilter(InitialMaker);
                }
            }

            if (!string.IsNullOrEmpty(InitialFamily))
            {
                var familyCol = CatalogManager.CatalogFields.FAMILY.ToString();

                if (gridMain.Columns.Contains(familyCol))
                {
                    (gridMain.Columns[familyCol].HeaderCell as DataGridViewAutoFilterColumnHeaderCell)?.UpdateFilter(InitialFamily);
                }
            }

            if (!string.IsNullOrEmpty(InitialCatalogNo))
            {
                var col = CatalogManager.CatalogFields.CATALOGNO.ToString();
                if (gridMain.Columns.Contains(col))
                {
                    // This is a search rather than a filter. OnSearch moves gridMain's current
                    // cell to the first matching catalog number, starting from the current cell.
                    OnSearch(InitialCatalogNo, gridMain, gridMain.Columns[col].Index);
                }
            }

            if (!string.IsNullOrEmpty(InitialAssemblyName))
            {
                // Matches by display text. Selecting the item raises SelectedValueChanged, which
                // fills gridParts with that assembly's parts.
                for(int i = 0; i < listBoxAssembly.Items.Count; i++)
                {
                    if (listBoxAssembly.Items[i].ToString() == InitialAssemblyName)
                    {
                        this.listBoxAssembly.SelectedItem = listBoxAssembly.Items[i];
                        break;
                    }
                }
            }
        }


        /// <summary>
        /// フォームの終了時に開いた時の位置を保存しておく
        /// </summary>
        /// <param name="e"></param>
        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            // Unsaved assembly changes are offered for saving with a Cancel choice. Cancel keeps
            // the form open; any other answer lets closing continue to the state saving below.
            if (SaveAssemblyIfChanged(true, true) == DialogResult.Cancel)
            {
                e.Cancel = true;
                return;
            }

            // Geometry and column visibility are written on each close that gets this far, so the
            // next OnLoad can restore them when the DPI matches.
            var state = new FormSizeState();
            state.GetFrom(this);
            state.Save();

            ControlUtility.SaveVisibleState(MainGridVisibleStatePath, gridMain);
            ControlUtility.SaveVisibleState(OptionGridVisibleStatePath, gridOption);

            base.OnFormClosing(e);
        }
        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            base.OnFormClosed(e);

            // Cabinet shapes whose sizes or drawings changed during this session are pushed out
            // once, after the form has closed. _changedShapes holds one record per ParentId, the
            // last one recorded.
            DeviceShapeUpdator.UpdateDeviceShapes(_changedShapes.Values);
        }

        #region ドラッグ＆ドロップ

        private void gridSorce_MouseMove(object sender, MouseEventArgs e)
        {
            var grid = sender as DataGridView;
            // Only a left-button move starts a drag. The payload is the grid's selected rows as a
            // DataGridViewRow[] array, the type gridParts_DragEnter and gridParts_DragDrop look
            // for.
            if (e.Button != MouseButtons.Left) { return; }

            var info = grid.HitTest(e.X, e.Y);

            // ヘッダ部はドラッグ対象外
            if (info.Type != DataGridViewHitTestType.Cell) { return; }

            
            // 無効範囲は対象外
            if (info.RowIndex < 0) { return; }

            // DoDragDrop blocks until the drop finishes or is cancelled. The rows still belong to
            // their source grid, and AddToAssembly reads the first row's DataGridView to decide
            // between product and option.
            grid.DoDragDrop(
                grid.SelectedRows.OfType<DataGridViewRow>().ToArray(),
                DragDropEffects.Copy | DragDropEffects.Move | DragDropEffects.Scroll);
        }

        private void gridSorce_SelectionChanged(object sender, EventArgs e)
        {
            // This handler is attached only to gridMain and reads gridMain directly. The delete
            // button is enabled whenever at least one cell is selected, even while the button is
            // hidden outside edit mode.
            if (gridMain.GetCellCount(DataGridViewElementStates.Selected) > 0)
            {
                buttonDelMain.Enabled = true;
            }
            else
            {
                buttonDelMain.Enabled = false;
            }
        }

        private void gridOption_SelectionChanged(object sender, EventArgs e)
        {
            // Mirrors the product grid handler, for buttonDelOption.
            if (gridOption.GetCellCount(DataGridViewElementStates.Selected) > 0)
            {
                buttonDelOption.Enabled = true;
            }
            else
            {
                buttonDelOption.Enabled = false;
            }
        }

        /// <summary>
        /// アセンブリが選択されている時は行のドラッグを許可する
        /// ドラッグ時のはイベントの e.Effect を移動に設定する
        /// </summary>
        private void gridParts_DragEnter(object sender, DragEventArgs e)
        {
            // A drop needs a target assembly; without a selected one, the cursor shows no-drop.
            if(listBoxAssembly.SelectedItem == null)
            {
                e.Effect = DragDropEffects.None;
                return;
            }

            // Only row arrays are accepted; files or text dragged from elsewhere are refused.
            if (e.Data.GetDataPresent(typeof(DataGridViewRow[])))
            {
                e.Effect = DragDropEffects.Move;
            }
            else
            {
                e.Effect = DragDropEffects.None;
            }
        }

        /// <summary>
        /// ドラッグされた行を現在選択されているアセンブリに登録する。
        /// ただし、製品は２つ以上登録できないので毎回上書きする。
        /// </summary>
        private void gridParts_DragDrop(object sender, DragEventArgs e)
        {
            if (!e.Data.GetDataPresent(typeof(DataGridViewRow[]))) { return; }
            if(listBoxAssembly.SelectedItem == null) { return; }

            // The selected list item is the drop target, wherever over gridParts the rows are
            // released.
            var currentAssembly = listBoxAssembly.SelectedItem as CatalogAssembly;

            DataGridViewRow[] dRows = e.Data.GetData(typeof(DataGridViewRow[])) as DataGridViewRow[];

            AddToAssembly(currentAssembly, dRows);
        }

        private void AddToAssembly(CatalogAssembly assembly, DataGridViewRow[] src)
        {
            // Nothing happens without an assembly or without rows. This also covers the add
            // buttons when no assembly is selected.
            if (assembly == null || src == null || !src.Any()) { return; }

            var items = new List<CatalogItemBase>();
            DataGridView grid = null;
            // The grid of the first row decides the record type for all rows. gridMain rows become
            // CatalogRecord products and gridOption rows become OptionRecord accessories, both
            // tagged with ActiveGroup; rows from any other grid are skipped.
            foreach(var row in src)
            {
                if(grid == null)
                {
                    grid = row.DataGridView;
                }

                CatalogItemBase item = null;
                if (grid.Equals(gridMain))
                {
                    item = new CatalogRecord(row, ActiveGroup);
                }
                else if(grid.Equals(gridOption))
                {
                    item = new OptionRecord(row, ActiveGroup);
                }

                if(item != null)
                {
                    items.Add(item);
                }
            }

            // Adding a product to an assembly that already has one asks whether to replace it.
            // Answering No cancels the whole addition, options included.
            if(items.Any(x => !x.IsOptionItem))
            {
                if(assembly.DisplayItems.Any(x => !x.IsOption))
                {
                    const string CONFIRM_TEXT = "このアセンブリには既に製品が登録されています。\n置き換えますか?";

                    if (MessageBox.Show(CONFIRM_TEXT, "確認", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                    {
                        return;
                    }

                    // 置き換え確定の場合製品を取り除いておく
                    foreach(var mainItem in assembly.DisplayItems.Where(x => !x.IsOption).ToList())
                    {
                        // On replace, every existing product is removed first while options stay.
                        // For an assembly holding product A and option X, dropping product B
                        // leaves B and X.
                        assembly.Remove(mainItem);
                    }
                }
            }

            foreach(var item in items)
            {
                assembly.Add(item);
            }

            // Refreshes gridParts from the assembly's DisplayItems after the change.
            ShowAssemblyItems(assembly);
        }

        #endregion

        //countは使用しないが将来的に数量登録時使用を考えて残しておく。異常にカウントされても困るので 初期値は1 に不変

        /// <summary>
        /// アセンブリ内容をグリッドに表示
        /// </summary>
        /// <param name="assem"></param>
        private void ShowAssemblyItems(CatalogAssembly assem)
        {
            // Copies the assembly's DisplayItems into _assemParts; passing null just empties the
            // parts grid.
            _assemParts.Clear();

            if (assem != null)
            {
                foreach (var parts in assem.DisplayItems)
                {
                    _assemParts.Add(parts);
                }
            }

            // The first call binds the grid and sets every generated column to size to its
            // content. Later calls reuse the binding and only call ResetBindings, so the column
            // setup is done once.
            if (gridParts.DataSource == null)
            {
                gridParts.DataSource = _assemParts;
                foreach (DataGridViewColumn column in gridParts.Columns)
                {
                    column.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
                }
            }
            else
            {
                _assemParts.ResetBindings();
            }

            // The remove button follows whether the shown assembly has any parts.
            buttonRemoveItem.Enabled = _assemParts.Any();
        }

        private void buttonClose_Click(object sender, EventArgs e)
        {
            // The result is Cancel whenever the form closes through this button. This button is
            // also the form's CancelButton, so Escape takes the same path.
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        #region アセンブリ操作

        private void buttonAddAssembly_Click(object sender, EventArgs e)
        {
            string assemName = null;

            using (var input = new InputBox())
            {
                input.Text = "アセンブリ追加";
                input.Label = "アセンブリ名を入力:";

                // Validation runs in FormClosing so a duplicate name keeps the input box open with
                // the text intact. Names are compared with ordinal string equality, so "Panel" and
                // "panel" are different names.
                input.FormClosing += new FormClosingEventHandler((sender2, e2) =>
                {
                    if (input.DialogResult == DialogResult.OK)
                    {
                        if (_assemblies.Any(x => x.Name == input.InputText))
                        {
                            MessageBox.Show("同じ名前のアセンブリが登録されています。", "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            e2.Cancel = true;
                            return;
                        }
                    }
                });

                if (input.ShowDialog(this) != DialogResult.OK)
                {
                    return;
                }

                assemName = input.InputText;
            }

            // The new assembly belongs to the group currently shown in the combo box.
            AddNewAssembly(ActiveGroup, assemName);
        }

        private CatalogAssembly AddNewAssembly(string groupName, string name)
        {
            var assem = new CatalogAssembly();
            assem.Group = groupName;
            assem.Name = name;

            // Adding to _assemblies raises ListChanged, which enables buttonSave. Selecting the
            // new item shows its empty parts list and enables the assembly buttons.
            _assemblies.Add(assem);
            listBoxAssembly.SelectedItem = assem;

            return assem;
        }

        private void buttonDelAssembly_Click(object sender, EventArgs e)
        {
            if (listBoxAssembly.SelectedItem == null) { return; }

            var assem = listBoxAssembly.SelectedItem as CatalogAssembly;

            // Removal happens only in memory; the database changes when the assemblies are saved.
            if (MessageBox.Show(this, "アセンブリ[" + assem.Name + "]を削除します。\nよろしいですか?", "確認", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
            {
                return; 
            }

            // Removing raises ListChanged and so marks the assemblies unsaved. The parts grid is
            // cleared because the selection moves.
            _assemblies.Remove(assem);
            ShowAssemblyItems(null);

            _assemblies.ResetBindings();
        }

        private void buttonRenameAssembly_Click(object sender, EventArgs e)
        {
            if (listBoxAssembly.SelectedItem == null) { return; }

            var assem = listBoxAssembly.SelectedItem as CatalogAssembly;
            string inputName = null;
            using (var input = new InputBox())
            {
                input.Text = "アセンブリ名前変更";
                input.Label = "アセンブリ名を入力:";
                input.InputText = assem.Name;

                input.FormClosing += new FormClosingEventHandler((sender2, e2) =>
                {
                    if (input.DialogResult == DialogResult.OK)
                    {
                        // Keeping the current name is accepted without the duplicate check, which
                        // would otherwise match the assembly itself.
                        if (assem.Name == input.InputText)
                        {
                            // 同じ名前なら無視
                            return;
                        }

                        if (_assemblies.Any(x => x.Name == input.InputText))
                        {
                            MessageBox.Show("同じ名前のアセンブリが登録されています。", "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            e2.Cancel = true;
                            return;
                        }
                    }
                });

                if (input.ShowDialog(this) != DialogResult.OK)
                {
                    return;
                }

                inputName = input.InputText;
            }

            // The rename is applied in memory after the dialog closes with OK.
            assem.Name = inputName;
        }

        private void buttonCopyAssembly_Click(object sender, EventArgs e)
        {
            if (listBoxAssembly.SelectedItem == null) { return; }

            var assem = listBoxAssembly.SelectedItem as CatalogAssembly;
            string inputName = null;

            using (var input = new InputBox())
            {
                input.Text = "アセンブリ追加";
                input.Label = "アセンブリ名を入力:";
                // The box starts with the source name, which the duplicate check rejects, so a
                // copy always needs a new name.
                input.InputText = assem.Name;

                input.FormClosing += new FormClosingEventHandler((sender2, e2) =>
                {
                    if (input.DialogResult == DialogResult.OK)
                    {
                        if (_assemblies.Any(x => x.Name == input.InputText))
                        {
                            MessageBox.Show("同じ名前のアセンブリが登録されています。", "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            e2.Cancel = true;
                            return;
                        }
                    }
                });

                if (input.ShowDialog(this) != DialogResult.OK)
                {
                    return;
                }

                inputName = input.InputText;
            }


            var newAssem = AddNewAssembly(ActiveGroup, inputName);

            // Each display item's Record is added to the new assembly, products and options alike.
            // The new assembly was already appended to _assemblies, so the list is marked unsaved.
            foreach (var item in assem.DisplayItems)
            {
                newAssem.Add(item.Record);
            }

            listBoxAssembly.SelectedItem = newAssem;
        }

        private void buttonRemoveItem_Click(object sender, EventArgs e)
        {
            if (listBoxAssembly.SelectedItem == null || gridParts.SelectedRows == null) { return; }

            var assem = listBoxAssembly.SelectedItem as CatalogAssembly;

            // 選択されているパーツを削除
            var pList = new List<CatalogParts>();

            // Parts are collected first, before anything is removed.
            foreach (DataGridViewRow row in gridParts.SelectedRows)
            {
               var parts = row.DataBoundItem as CatalogParts;
                pList.Add(parts);
            }

            //削除要求メッセージを表示
            var deleteRequest = "アセンブリ[" + assem.Name + "]から次のパーツを除去します。\nよろしいですか?\n\n";
            // Each part to remove is listed on its own line as maker:catalog number, for example
            // "M1:AB-100".
            deleteRequest += string.Join("\n", pList.Select(p => p.Maker + ":" + p.CatalogNo));
            if (MessageBox.Show(this, deleteRequest, "確認", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
            {
                return;
            }

            // パーツ取り外し処理
            foreach (var parts in pList)
            {
                // The part is taken out of both the displayed list and the assembly itself, so a
                // later ShowAssemblyItems does not bring it back.
                _assemParts.Remove(parts);
                assem.Remove(parts);
            }

            // 再表示
            _assemParts.ResetBindings();
            buttonRemoveItem.Enabled = _assemParts.Any();
        }

        /// <summary>
        /// 選択されている行をアセンブリに追加
        /// </summary>
        private void buttonAddMainItem_Click(object sender, EventArgs e)
        {
            // Uses the same path as a drag from gridMain. AddToAssembly returns at once when no
            // assembly is selected.
            var assem = listBoxAssembly.SelectedItem as CatalogAssembly;
            DataGridViewRow[] rows = gridMain.SelectedRows.Cast<DataGridViewRow>().ToArray();
            AddToAssembly(assem, rows);
        }

        private void buttonAddOption_Click(object sender, EventArgs e)
        {
            var assem = listBoxAssembly.SelectedItem as CatalogAssembly;
            DataGridViewRow[] rows = gridOption.SelectedRows.Cast<DataGridViewRow>().ToArray();
            AddToAssembly(assem, rows);
        }

        /// <summary>
        /// アセンブリ選択時
        /// </summary>
        private void listBoxAssembly_SelectedValueChanged(object sender, EventArgs e)
        {
            // A selection shows that assembly's parts and enables the assembly buttons. Clearing
            // the selection empties the parts grid and disables them.
            var enableButton = false;
            if (listBoxAssembly.SelectedItem != null)
            {
                ShowAssemblyItems(listBoxAssembly.SelectedItem as CatalogAssembly);

                enableButton = true;
            }
            else
            {
                ShowAssemblyItems(null);
            }

            SwitchButtonEnable(enableButton);
        }

        private void SwitchButtonEnable(bool enable)
        {
            // Disabling also turns off the remove button. Enabling leaves the remove button to
            // ShowAssemblyItems, which bases it on whether parts exist.
            buttonAddMainItem.Enabled = enable;
            buttonAddOption.Enabled = enable;
            buttonRenameAssembly.Enabled = enable;
            buttonCopyAssembly.Enabled = enable;
            buttonDelAssembly.Enabled = enable;
            
            if(!enable)
            {
                buttonRemoveItem.Enabled = false;
            }
        }
        #endregion

        #region メニュー
        private void buttonMenu_Click(object sender, EventArgs e)
        {
            // The Opening handler is added before each show and removes itself when it runs. It
            // therefore fires once per display, and the item states reflect the combo box at that
            // moment.
            this.SubMenu.Opening += GroupSubMenuOpening;
            this.SubMenu.Show(Cursor.Position);
        }

        private void GroupSubMenuOpening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            this.SubMenu.Opening -= GroupSubMenuOpening;

            // Rename and copy need a selected group. Delete needs at least two groups, so the menu
            // cannot remove the last one.
            _subMenuItemRename.Enabled = comboBoxGroup.SelectedItem != null;
            _subMenuItemDel.Enabled = (comboBoxGroup.Items.Count > 1);
            _subMenuItemCopy.Enabled = comboBoxGroup.SelectedItem != null;
        }

        private void RenameGroupClick(object sender, EventArgs e)
        {
            var menuItem = sender as ToolStripMenuItem;
            var groupName = ActiveGroup;

            var manager = new CatalogManager(DBFilePath);
            // 登録済みグループの取得
            var regGroups = manager.GetGroupList();
            // 変更元グループは含みません
            regGroups.Remove(groupName);

            // The current name was removed from the registered list, so confirming an unchanged
            // name passes the checker; that unchanged case is then a no-op.
            var text = "";
            // 入力チェック
            var checker = new FormClosingEventHandler((sender2, e2) =>
            {
                // Checks run only when the box closes with OK. An empty name, or one already in
                // the database, keeps the box open.
                var input = sender2 as InputBox;
                if (input.DialogResult != DialogResult.OK)
                {
                    return;
                }

                if (string.IsNullOrEmpty(input.InputText))
                {
                    MessageBox.Show(input.Label + "を入力してください。", "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    e2.Cancel = true;
                    return;
                }

                if (regGroups.Contains(input.InputText))
                {
                    MessageBox.Show("同じ名前のグループが登録されています。\n他のグループ名称を入力してください。", "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    e2.Cancel = true;
                    return;
                }
            });

            using (var input = new InputBox())
            {
                input.Text = menuItem.Text;
                input.Label = "グループ名";
                input.InputText = groupName;
                input.FormClosing += checker;

                if (input.ShowDialog(this) != DialogResult.OK) { return; }
                text = input.InputText;
            }

            if (groupName == text) { return; }

            // On success, _assemblyGroup takes the new name so a later save of the loaded
            // assemblies goes to the renamed group. Removing the old item clears the selection,
            // and selecting the re-added item reloads the group.
            if (manager.RenameGroup(groupName, text))
            {
                _assemblyGroup = text;
                comboBoxGroup.Items.Remove(groupName);
                comboBoxGroup.Items.Add(text);
                // The new name is appended at the end of the items, so its index is looked up
                // rather than reused.
                comboBoxGroup.SelectedIndex = comboBoxGroup.Items.OfType<string>().ToList().IndexOf(text);
            }
        }

        private void CopyGroupClick(object sender, EventArgs e)
        {
            var menuItem = sender as ToolStripMenuItem;
            var groupName = ActiveGroup;

            var manager = new CatalogManager(DBFilePath);
            // 登録済みグループの取得
            var regGroups = manager.GetGroupList();

            // Unlike rename, the registered list keeps the source name here. The default text is
            // therefore rejected and the copy needs a new name.
            var text = "";
            // 入力チェック
            var checker = new FormClosingEventHandler((sender2, e2) =>
            {
                var input = sender2 as InputBox;
                if (input.DialogResult != DialogResult.OK)
                {
                    return;
                }

                if (string.IsNullOrEmpty(input.InputText))
                {
                    MessageBox.Show(input.Label + "を入力してください。", "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    e2.Cancel = true;
                    return;
                }

                if (regGroups.Contains(input.InputText))
                {
                    MessageBox.Show("同じ名前のグループが登録されています。\n他のグループ名称を入力してください。", "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    e2.Cancel = true;
                    return;
                }
            });

            using (var input = new InputBox())
            {
                input.Text = menuItem.Text;
                input.Label = "グループ名";
                input.InputText = groupName;
                input.FormClosing += checker;

                if (input.ShowDialog(this) != DialogResult.OK) { return; }
                text = input.InputText;
            }

            // グループを作成する
            if (manager.CopyGroup(groupName, text))
            {
                // After a successful copy, the new group is appended and selected, which loads it
                // through SetActiveGroup.
                comboBoxGroup.Items.Add(text);
                comboBoxGroup.SelectedIndex = comboBoxGroup.Items.OfType<string>().ToList().IndexOf(text);
            }
        }

        private void DelGroupClick(object sender, EventArgs e)
        {
            var groupName = ActiveGroup;

            // Deletion asks for confirmation and then calls CatalogManager.RemoveGroup. The combo
            // box is changed only when that call reports success.
            if (MessageBox.Show("グループ[" + groupName + "]を削除しますか?", "確認", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
            {
                return;
            }

            var manager = new CatalogManager(DBFilePath);
            if (manager.RemoveGroup(groupName))
            {
                // コンボボックスから削除する
                comboBoxGroup.Items.Remove(groupName);
                // The first remaining group is selected and loaded. With none left, the index is
                // set to -1, which comboBoxGroup_SelectedIndexChanged ignores.
                if (comboBoxGroup.Items.Count > 0)
                {
                    comboBoxGroup.SelectedIndex = 0;
                }
                else
                {
                    comboBoxGroup.SelectedIndex = -1;
                }
            }
        }

        private void AddGroupClick(object sender, EventArgs e)
        {
            var menuItem = sender as ToolStripMenuItem;

            var manager = new CatalogManager(DBFilePath);
            var text = "";

            // 入力チェック
            var checker = new FormClosingEventHandler((sender2, e2) =>
            {
                // The registered groups are read again on every OK press inside the checker, so
                // the list is current at the moment of confirmation.
                var input = sender2 as InputBox;
                if (input.DialogResult != DialogResult.OK)
                {
                    return;
                }

                if (string.IsNullOrEmpty(input.InputText))
                {
                    MessageBox.Show(input.Label + "を入力してください。", "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    e2.Cancel = true;
                    return;
                }

                // 登録済みグループの取得
                var regGroups = manager.GetGroupList();

                if (regGroups.Contains(input.InputText))
                {
                    MessageBox.Show("同じ名前のグループが登録されています。\n他のグループ名称を入力してください。", "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    e2.Cancel = true;
                    return;
                }
            });

            using (var input = new InputBox())
            {
                input.Text = menuItem.Text;
                input.Label = "グループ名";
                input.FormClosing += checker;

                if (input.ShowDialog(this) != DialogResult.OK) { return; }
                text = input.InputText;
            }

            // グループを作成する
            if (manager.AddGroup(text))
            {
                // The new group is appended, and both branches select the last item. With three
                // existing groups, for example, the new one is index 3.
                comboBoxGroup.Items.Add(text);
                if (comboBoxGroup.Items.Count > 1)
                {
                    comboBoxGroup.SelectedIndex = comboBoxGroup.Items.Count - 1;
                }
                else
                {
                    comboBoxGroup.SelectedIndex = 0;
                }
            }
        }

        #region インポートとエクスポート

        private void ImportClick(object sender, EventArgs e)
        {
            // Unsaved assembly changes are offered first, and Cancel stops the import before any
            // file is chosen.
            if (SaveAssemblyIfChanged(true, false) == DialogResult.Cancel) { return; }

            string filePath = null;
            using (var dlg = new OpenFileDialog())
            {
                dlg.Filter = "sqlite3ファイル|*.sqlite3|Excelファイル|*.xlsx;*.xls;*.xlsm";
                if(dlg.ShowDialog(this) != DialogResult.OK)
                {
                    return;
                }

                filePath = dlg.FileName;
            }

            var timer = new System.Diagnostics.Stopwatch();
            timer.Start();

            // The import writes into the tables already bound to the grids and into
            // _assemblyTable, so the new rows are first held in memory.
            var mainTable = GetMainTable();
            var optionTable = GetOptionTable();
            bool result = false;
            bool isCanceled = false;
            using (var pd = new ProgressDialog())
            {
                pd.Title = "DBインポート状況";
                pd.Minimum = 0;
                pd.Maximum = 100;
                pd.Value = 0;
                pd.Message = "インポート中...";
                pd.Show(this);

                // CatalogManager reports progress through this static callback, which returns
                // false once the user cancels. It is cleared after the import so no later call
                // updates the closed dialog.
                CatalogManager.SetProgressStatus = (step) => 
                {
                    pd.Value = step;
                    return !pd.Canceled; 
                };

                CatalogManager.SetProgressStatus(0);
                // The file type is chosen by suffix, ignoring case. "Parts.SQLITE3" goes to the
                // SQLite importer, and anything else, such as ".xlsx", goes to the Excel importer.
                if (filePath.ToLower().EndsWith("sqlite3"))
                {
                    result = CatalogManager.ImportFromSQLite(filePath, mainTable, optionTable, _assemblyTable);
                }
                else
                {
                    result = CatalogManager.ImportFromExcel(filePath, mainTable, optionTable, _assemblyTable);
                }
                CatalogManager.SetProgressStatus = null;

                isCanceled = pd.Canceled;
            }

            timer.Stop();

            if (result)
            {
                // On success, the imported rows are written to the database. The group is then
                // reloaded with forceSave, so no save prompt appears for assemblies that were just
                // written.
                UpdateDatabase();
                SetActiveGroup(ActiveGroup, true);
                MessageBox.Show("インポートが完了しました。", "確認", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else
            {
                // Rollback
                mainTable.RejectChanges();
                optionTable.RejectChanges();
                // On failure, the bound product and option tables are restored to their last
                // accepted state. A cancelled import ends without the error message.
                if (!isCanceled)
                {
                    MessageBox.Show("インポートに失敗しました。", "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        private void ExportClick(object sender, EventArgs e)
        {
            var groupName = ActiveGroup;
            string filePath = null;
            using (var dlg = new SaveFileDialog())
            {
                dlg.Filter = "sqlite3ファイル|*.sqlite3|Excelファイル|*.xlsx;*.xls;*.xlsm";
                // The suggested file name is the group name.
                dlg.FileName = groupName;
                if(dlg.ShowDialog(this) != DialogResult.OK)
                {
                    return;
                }

                filePath = dlg.FileName;
            }

            bool result = false;

            // As with import, the suffix decides the format. The exported tables are the ones
            // bound to the grids plus the loaded assembly table, including any edits not yet
            // written.
            if (filePath.ToLower().EndsWith("sqlite3"))
            {
                result = CatalogManager.ExportToSQLite(filePath, groupName, GetMainTable(), GetOptionTable(), _assemblyTable);
            }
            else
            {
                result = CatalogManager.ExportToExcel(filePath, groupName, GetMainTable(), GetOptionTable(), _assemblyTable);
            }

            if (result)
            {
                MessageBox.Show("エクスポートが完了しました。", "確認", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else
            {
                MessageBox.Show("エクスポートが失敗しました。", "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        #endregion
        #endregion

        #region カタログ参照・編集


        private void comboBoxGroup_SelectedIndexChanged(object sender, EventArgs e)
        {
            string group = null;

            // SelectedIndex is -1 while an item is being removed or after the last group is
            // deleted; that case returns without loading.
            if (comboBoxGroup.SelectedIndex >= 0)
            {
                group = comboBoxGroup.Text;
            }

            if (group == null) { return; }

            SetActiveGroup(group);
        }

        private void SetActiveGroup(string group, bool forceSave = false)
        {
            // Group switches pass allowCancel false, so the prompt offers only Yes or No and the
            // switch proceeds. By then the combo box already shows the new group, and a Yes saves
            // to _assemblyGroup, the group the assemblies were loaded from.
            if (!forceSave)
            {
                if (SaveAssemblyIfChanged(false) == DialogResult.Cancel)
                {
                    return;
                }
            }

            SetActiveGroupImpl(group);
        }

        private void SetActiveGroupImpl(string group)
        {
            // セレクタの不要表示を防止する
            this.listBoxAssembly.SelectedItem = null;
            // The selection is cleared first and AssembliesChanged is detached. This keeps the
            // reload from showing stale parts, and from marking the assemblies unsaved while the
            // list is cleared and refilled.
            _assemblies.ListChanged -= AssembliesChanged;

            // An empty group name unbinds both grids and empties the assembly list. _assemblyTable
            // and _assemblyGroup keep their previous values.
            if (string.IsNullOrEmpty(group))
            {
                gridMain.DataSource = null;
                gridOption.DataSource = null;
                _assemblies.Clear();
                return;
            }

            DataTable mainTable = null;
            DataTable optionTable = null;
            DataTable assemTable = null;
            using (var catalogDB = new DBConnectionAdapter(DBFilePath))
            {
                Func<string, DataTable> GetTable = (sql) => 
                {
                    // A query that returns no table still yields an empty table with the source
                    // schema, so the grids get their columns even for a group with no rows.
                    var dt = catalogDB.Execute(sql);
                    if (dt == null)
                    {
                        dt = new DataTable();
                        catalogDB.DataAdapter.FillSchema(dt, SchemaType.Source);// スキーマ情報だけ取得する
                    }
                    return dt;
                };

                // 指定グループのカタログ、付属品を取得する
                mainTable = GetTable(CatalogManager.SQLSelectCatalog(group));
                optionTable = GetTable(CatalogManager.SQLSelectOption(group));
                // 指定グループのアセンブリを取得する
                assemTable = GetTable(CatalogManager.SQLSelectAssembly(group));


                // AcceptChanges marks every loaded row Unchanged, so later GetChanges calls report
                // only the user's edits.
                mainTable.AcceptChanges();
                optionTable.AcceptChanges();
                assemTable.AcceptChanges();
            }

            // Each grid gets a new BindingSource, which raises DataSourceChanged and re-adds the
            // filter headers.
            gridMain.DataSource = new BindingSource(mainTable, null);
            gridOption.DataSource = new BindingSource(optionTable, null);
            _assemblyTable = assemTable;
            // The assembly table and the group it came from are stored together, so buttonSave
            // writes back to this group even after the combo box has changed.
            _assemblyGroup = group;

            foreach (DataGridViewColumn column in gridMain.Columns)
            {
                // Column names come from the database; ToHeaderText gives their display captions.
                column.HeaderText = CatalogManager.ToHeaderText(column.Name);
            }

            foreach (DataGridViewColumn column in gridOption.Columns)
            {
                column.HeaderText = CatalogManager.ToHeaderText(column.Name);
            }

            //データテーブルから CatalogAssembly インスタンスを作成する
            _assemblies.Clear();
            // CatalogAssembly.ParseTable builds the assemblies for the active group from the
            // assembly, product and option tables just read.
            foreach (var assem in CatalogAssembly.ParseTable(ActiveGroup, assemTable, mainTable, optionTable))
            {
                _assemblies.Add(assem);
            }
            _assemblies.ResetBindings();

            // The handler is reattached only after the list is filled, so only later changes mark
            // the assemblies unsaved.
            _assemblies.ListChanged += AssembliesChanged;

            if (_assemblies.Any())
            {
                // The first assembly is selected and shown straight away.
                listBoxAssembly.SelectedItem = _assemblies.First();
                ShowAssemblyItems(_assemblies.First());
            }
        }

        private void AssembliesChanged(object sender, ListChangedEventArgs e)
        {
            // Any add, remove, reset or item change reported by the BindingList enables saving.
            // buttonSave_Click and SaveAssemblyIfChanged clear the flag again.
            buttonSave.Enabled = true;
        }

        private void buttonEdit_Click(object sender, EventArgs e)
        {
            // Entering edit mode first offers to save assembly changes, and Cancel keeps browse
            // mode.
            if (SaveAssemblyIfChanged(true,false) == DialogResult.Cancel)
            {
                return;
            }

            // The group is reloaded so edits start from freshly read, accepted tables. buttonSave
            // is cleared because the reload discards unsaved assembly changes.
            SetActiveGroupImpl(ActiveGroup);

            buttonSave.Enabled = false;

            SwitchEditMode(true);
        }

        /// <summary>
        /// 閲覧モードと編集モードに切り替える
        /// </summary>
        private void SwitchEditMode(bool isEditMode)
        {
            // backureMard holds !isEditMode and backureMardare holds isEditMode. The group
            // controls, the whole assembly panel and the add buttons work only when browsing. The
            // update, cancel and row delete buttons appear only when editing.
            var backureMard = !isEditMode;
            var backureMardare = isEditMode;

            comboBoxGroup.Enabled = backureMard;
            buttonGroupMenu.Enabled = backureMard;
            splitContainerRight.Enabled = backureMard;
            buttonAddMainItem.Enabled = backureMard;
            buttonAddOption.Enabled = backureMard;
            // アセンブリ編集中は使用不可

            buttonEdit.Enabled = backureMard;

            buttonUpdate.Visible = backureMardare;
            buttonCancelEdit.Visible = backureMardare;
            // 編集モード時のみ
            buttonDelMain.Visible = backureMardare;
            buttonDelOption.Visible = backureMardare;

            if (isEditMode)
            {
                // Each entry into edit mode starts new lists for the rows NewCatalogRow will
                // create.
                _addedMainRow = new List<DataRow>();
                _addedOptionRow = new List<DataRow>();
            }

            Action<DataGridView> SetGrid = (grid) =>
            {
                // Edit mode makes the grid writable and allows adding and deleting rows, with
                // row-header selection. Browse mode returns to read-only full-row selection. The
                // sequence number column stays read-only because NewCatalogRow assigns it.
                grid.ReadOnly = !isEditMode;
                grid.AllowUserToAddRows = isEditMode;
                grid.SelectionMode = isEditMode ? DataGridViewSelectionMode.RowHeaderSelect : DataGridViewSelectionMode.FullRowSelect;
                grid.EditMode = DataGridViewEditMode.EditOnKeystrokeOrF2;
                grid.AllowUserToDeleteRows = isEditMode;
                var seqColumn = grid.Columns[ProjectDBDef.Catalog.SEQNUMBER.ToString()];
                if (seqColumn != null) { seqColumn.ReadOnly = true; }
                // Handlers are removed before being added again, so switching modes repeatedly
                // never subscribes them twice. A grid without a bound DataTable gets no table
                // handler.
                grid.CellValidating -= ControlUtility.CancelEditIfError;
                var dtbl = (grid.DataSource as BindingSource)?.DataSource as DataTable;
                if (dtbl == null) { return; }
                dtbl.TableNewRow -= NewCatalogRow;

                if (isEditMode)
                {
                    grid.CellValidating += ControlUtility.CancelEditIfError;
                    dtbl.TableNewRow += NewCatalogRow;
                }
            };

            SetGrid(gridMain);
            SetGrid(gridOption);
            // Several product rows can be selected only while editing; gridOption keeps its
            // designer setting.
            gridMain.MultiSelect = isEditMode;
        }

        private void RemoveEmptyRows(IEnumerable<DataRow> rows)
        {
            // Null lists, as after a successful update, are ignored.
            if (rows == null) { return; }

            var seqNumberColumn = ProjectDBDef.Catalog.SEQNUMBER.ToString();
            foreach (var r in rows)
            {
                // 追加時のみ
                if (r.RowState != DataRowState.Deleted && r.RowState != DataRowState.Detached)
                {
                    // Only rows still in the table are checked; a new row already deleted or never
                    // added is Deleted or Detached and is skipped. An empty row is deleted so it
                    // is neither validated nor saved.
                    if (IsEmptyRow(r))
                    {
                        r.Delete();
                    }
                }
            }
        }

        /// <summary>
        /// 空行かどうか判定する
        /// </summary>
        private bool IsEmptyRow(DataRow r)
        {
            // A null row is not considered empty.
            if (r == null) { return false; }

            var seqNumberColumn = ProjectDBDef.Catalog.SEQNUMBER.ToString();
            
            var result = true;
            // 通し番号、true/false項目以外を調べる
            foreach (DataColumn column in r.Table.Columns)
            {
                // The sequence number and Boolean columns are skipped, so a new row holding only
                // its assigned sequence number and check-box values counts as empty. Any other
                // column with non-empty text makes the row non-empty.
                if (column.ColumnName == seqNumberColumn) { continue; }
                if (column.DataType == typeof(Boolean)) { continue; }

                var value = r[column];
                if (value != DBNull.Value && value != null)
                {
                    if (!string.IsNullOrEmpty(value.ToString()))
                    {
                        // どこか入力があるので空行ではない
                        result = false;
                        break;
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// 追加行のデフォルト値を設定する
        /// </summary>
        private void NewCatalogRow(object sender, DataTableNewRowEventArgs e)
        {
            // Runs for each new row in edit mode. The new sequence number is one past the largest
            // in the table. Deleted rows are read from their Original version because their
            // Current version is not available, so rows 3 and 7 plus a deleted row 9 give the new
            // row 10.
            var seqNumberColumn = ProjectDBDef.Catalog.SEQNUMBER.ToString();
            var dtbl = sender as DataTable;

            long max = 0;
            if (dtbl.Rows.Count > 0)
            {
                max = dtbl.AsEnumerable().Max(r => r.RowState != DataRowState.Deleted ? r.Field<long>(seqNumberColumn) : (long)r[seqNumberColumn, DataRowVersion.Original]);
            }

            max++;

            // 追加登録時にシーケンス番号の最大値をセットする。この値はDB登録時に使用する
            e.Row[seqNumberColumn] = max;

            DataGridView grid = null;
            // The row is recorded in the list for the table it belongs to. A table that is neither
            // bound table gets no filter defaults.
            if (GetMainTable() == dtbl)
            {
                grid = gridMain;
                // 追加行を覚えておく
                _addedMainRow.Add(e.Row);
            }
            else if (GetOptionTable() == dtbl)
            {
                grid = gridOption;
                // 追加行を覚えておく
                _addedOptionRow.Add(e.Row);
            }
            else
            {
                return;
            }

            // For each column with an active auto-filter, the filter value is converted to the
            // column type and copied into the new row, so the row matches the filter. A MAKER
            // filter of "M1", for example, pre-fills MAKER with "M1". A value that cannot be
            // converted leaves the column's default.
            foreach (DataGridViewColumn column in grid.Columns)
            {
                if (column.Name == seqNumberColumn) { continue; }

                if (column.HeaderCell is DataGridViewAutoFilterColumnHeaderCell)
                {
                    var filterCell = column.HeaderCell as DataGridViewAutoFilterColumnHeaderCell;
                    if (filterCell.Filtered && !string.IsNullOrEmpty(filterCell.CurrentFilterValue))
                    {
                        try
                        {
                            e.Row[column.Index] = Convert.ChangeType(filterCell.CurrentFilterValue, column.ValueType);
                        }
                        catch (Exception)
                        {
                            // 変換できなかったら前の値を使用する
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 列の中にエラー表示を含む行があるかどうか調べる
        /// </summary>
        private bool HasErrorText(DataGridView dgv, string col)
        {
            // Reading ErrorText on a data-bound grid raises CellErrorTextNeeded. This loop
            // therefore runs GridCellErrorTextNeeded for each row's cell in the column, stopping
            // at the first non-empty message.
            foreach (DataGridViewRow row in dgv.Rows)
            {
                if (!string.IsNullOrEmpty(row.Cells[col].ErrorText))
                {
                    return true;
                }
            }

            return false;
        }

        private void buttonUpdate_Click(object sender, EventArgs e)
        {
            // Empty added rows are removed first, so a new row the user never filled does not fail
            // the maker and catalog number check.
            RemoveEmptyRows(_addedMainRow);
            RemoveEmptyRows(_addedOptionRow);

            // エラー行が存在する場合
            var manufacturerCol = ProjectDBDef.Catalog.MAKER.ToString();
            var catalogNoCol = ProjectDBDef.Catalog.CATALOGNO.ToString();

            // Only a missing maker or catalog number blocks the update; range and file errors in
            // other columns are shown but do not stop it. A blocked update stays in edit mode and
            // keeps the added-row lists.
            if (HasErrorText(gridMain, manufacturerCol) || 
                HasErrorText(gridMain, catalogNoCol) ||
                HasErrorText(gridOption, manufacturerCol) || 
                HasErrorText(gridOption, catalogNoCol))
            {
                MessageBox.Show("製造元、型番を入力してください。", "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // 保存前処理完了
            _addedMainRow = null;
            // The added-row lists are cleared before the write; the reload below replaces the
            // tables.
            _addedOptionRow = null;

            //  保存処理（データベースに反映する）
            UpdateDatabase();

            // 編集対象グループを再表示する
            // これにより編集時に入力した値がDBに保存した値に基づいて表示される
            // シーケンス番号はこのタイミングで付番される
            SetActiveGroup(ActiveGroup, true);

            // 編集モードを終了する
            SwitchEditMode(false);
        }

        /// <summary>
        /// 対象グループ情報を取得する
        /// </summary>
        /// <param name="row"></param>
        /// <param name="group"></param>
        /// <returns></returns>
        private CatalogShapeRecord GetShapeIfChanged(DataRow row, string group)
        {
            // Only Modified rows can count as changed. A cell differs when its Current value does
            // not Equal its Original one, so a width edited from 400 to 450 produces a record
            // while an unchanged DBNull does not.
            Func<DataRow, string, bool> IsCellChanged = (r, col) =>
            {
                if(r.RowState == DataRowState.Modified)
                {
                    return !r[col,DataRowVersion.Current].Equals(r[col,DataRowVersion.Original]);
                }

                return false;
            };

            var shapes = new List<string>
            {
                CatalogManager.CatalogFields.W.ToString(),
                CatalogManager.CatalogFields.H.ToString(),
                CatalogManager.CatalogFields.D.ToString(),
                CatalogManager.CatalogFields.E.ToString(),

                CatalogManager.CatalogFields.Front.ToString(),
                CatalogManager.CatalogFields.Left.ToString(),
                CatalogManager.CatalogFields.Right.ToString(),
                CatalogManager.CatalogFields.Top.ToString(),

                CatalogManager.CatalogFields.Circuit.ToString(),
            };

            // Any change to the size, embed, drawing or circuit columns yields a
            // CatalogShapeRecord for the given group; otherwise the result is null.
            if (shapes.Any(col => IsCellChanged(row, col)))
            {
                return CatalogShapeRecord.FromDataRow(row, group);
            }

            return null;
        }

        private void UpdateDatabase()
        {
            var mainTable = GetMainTable();
            var optionTable = GetOptionTable();

            string activeGrp = this.ActiveGroup;

            // Shape changes are collected before AcceptChanges, because afterwards Original equals
            // Current and nothing would compare as changed. The dictionary keeps the last record
            // per ParentId.
            var changed = mainTable.GetChanges(DataRowState.Modified);
            if(changed != null)
            {
                foreach(var row in changed.AsEnumerable())
                {
                    var shapeRecord = GetShapeIfChanged(row, activeGrp);
                    if(shapeRecord != null)
                    {
                        _changedShapes[shapeRecord.ParentId] = shapeRecord;
                    }
                }
            }

            using (var catalogDB = new DBConnectionAdapter(DBFilePath))
            {
                // 更新する
                if (mainTable.GetChanges() != null)
                {
                    // A table without pending added, modified or deleted rows is not written.
                    catalogDB.Execute(CatalogManager.SQLSelectCatalog(activeGrp));
                    catalogDB.Update(mainTable);
                }

                if (optionTable.GetChanges() != null)
                {
                    catalogDB.Execute(CatalogManager.SQLSelectOption(activeGrp));
                    catalogDB.Update(optionTable);
                }
            }

            // Accepting the changes makes the written rows Unchanged, so a later update does not
            // send them again.
            mainTable.AcceptChanges();
            optionTable.AcceptChanges();

            // The assembly table for the active group is rewritten from _assemblyTable as it
            // stands.
            SaveAssemblyTable(activeGrp);
        }

        private void buttonCancelEdit_Click(object sender, EventArgs e)
        {
            var mainTable = GetMainTable();
            var optionTable = GetOptionTable();

            // RejectChanges undoes added, edited and deleted rows back to the last load or update;
            // browse mode is then restored.
            mainTable.RejectChanges();
            optionTable.RejectChanges();
            SwitchEditMode(false);
        }

        private DataTable GetMainTable()
        {
            // Assumes the grid is bound through a BindingSource over a DataTable, as
            // SetActiveGroupImpl binds it.
            return (gridMain.DataSource as BindingSource).DataSource as DataTable;
        }

        private DataTable GetOptionTable()
        {
            return (gridOption.DataSource as BindingSource).DataSource as DataTable;
        }

        /// <summary>
        /// セルグリッド表示時の入力チェック(表示時のみ)
        /// </summary>
        private void GridCellErrorTextNeeded(object sender, DataGridViewCellErrorTextNeededEventArgs e)
        {
            var grid = (DataGridView)sender;
            var col = grid.Columns[e.ColumnIndex];
            var row = grid.Rows[e.RowIndex];
            var value = grid[e.ColumnIndex, e.RowIndex].Value;

            // Size and hole columns may hold typed doubles or text; text is first parsed with
            // double.TryParse. HEIGHT, DEPTH, HOLER, HOLEW and WIRENUMBER must be above zero, and
            // HOLEX and HOLEY must not be negative, so "0" in DEPTH and "-1" in HOLEX are both
            // flagged.
            if (col.Name == CatalogManager.CatalogFields.HEIGHT.ToString() ||
                col.Name == CatalogManager.CatalogFields.DEPTH.ToString() ||
                col.Name == CatalogManager.CatalogFields.HOLEX.ToString() ||
                col.Name == CatalogManager.CatalogFields.HOLEY.ToString() ||
                col.Name == CatalogManager.CatalogFields.HOLER.ToString() ||
                col.Name == CatalogManager.CatalogFields.HOLEW.ToString() ||
                col.Name == CatalogManager.CatalogFields.WIRENUMBER.ToString()
                )
            {
                if(value is string)
                {
                    double d;
                    if(double.TryParse(value.ToString(),out d))
                    {
                        value = d;
                    }
                }

                if (value is Double)
                {
                    var digits = (Double)value;
                    if (col.Name == CatalogManager.CatalogFields.HEIGHT.ToString() ||
                        col.Name == CatalogManager.CatalogFields.DEPTH.ToString() ||
                        col.Name == CatalogManager.CatalogFields.HOLER.ToString() || 
                        col.Name == CatalogManager.CatalogFields.HOLEW.ToString() ||
                        col.Name == CatalogManager.CatalogFields.WIRENUMBER.ToString())
                    {
                        if(digits <= 0)
                        {
                            e.ErrorText = string.Format("入力が0以下です。");
                            return;
                        }
                    }

                    if (col.Name == CatalogManager.CatalogFields.HOLEX.ToString() || 
                        col.Name == CatalogManager.CatalogFields.HOLEY.ToString())
                    {
                        if (digits < 0)
                        {
                            e.ErrorText = string.Format("入力が負の値です。");
                            return;
                        }

                    }

                    e.ErrorText = "";
                }
                else
                {
                    // A value that is not a double is accepted only when empty; text such as "abc"
                    // is flagged as not a real number.
                    if (string.IsNullOrEmpty(value != null ? value.ToString() : null))
					{
                        e.ErrorText = "";
						return;
                    }

                    e.ErrorText = "実数値が入力されていません";
                }
            }
            if (col.Name == ProjectDBDef.CatalogShape.W.ToString() ||
                col.Name == ProjectDBDef.CatalogShape.H.ToString() ||
                col.Name == ProjectDBDef.CatalogShape.D.ToString() ||
                col.Name == ProjectDBDef.CatalogShape.E.ToString())
            {
                // W, H, D and E must be doubles within the FormCatalogShape limits. Each failing
                // check returns with its own range message.
                if (value is Double)
                {
                    var digits = (Double)value;

					if (col.Name == ProjectDBDef.CatalogShape.W.ToString())
					{
						if (digits < Convert.ToDouble(FormCatalogShape._minWidth) ||
							digits > Convert.ToDouble(FormCatalogShape._maxWidth))
						{
							e.ErrorText = string.Format("幅の入力範囲({0}～{1})を超えています", FormCatalogShape._minWidth, FormCatalogShape._maxWidth);
							return;
						}
					}
					if (col.Name == ProjectDBDef.CatalogShape.H.ToString())
					{
						if (digits < Convert.ToDouble(FormCatalogShape._minHeight) ||
							digits > Convert.ToDouble(FormCatalogShape._maxHeight))
						{
							e.ErrorText = string.Format("高さの入力範囲({0}～{1})を超えています", FormCatalogShape._minHeight, FormCatalogShape._maxHeight);
							return;
						}
					}
					if (col.Name == ProjectDBDef.CatalogShape.D.ToString())
					{
						if (digits < Convert.ToDouble(FormCatalogShape._minDepth) ||
							digits > Convert.ToDouble(FormCatalogShape._maxDepth))
						{
							e.ErrorText = string.Format("奥行きの入力範囲({0}～{1})を超えています", FormCatalogShape._minDepth, FormCatalogShape._maxDepth);
							return;
						}
					}
					if (col.Name == ProjectDBDef.CatalogShape.E.ToString())
					{
						if (digits < Convert.ToDouble(FormCatalogShape._minEmbedded) ||
							digits > Convert.ToDouble(FormCatalogShape._maxEmbedded))
						{
							e.ErrorText = string.Format("埋め込み寸法の入力範囲({0}～{1})を超えています", FormCatalogShape._minEmbedded, FormCatalogShape._maxEmbedded);
							return;
						}
					}

					e.ErrorText = "";

					// 埋込２重壁の幅寸法が深さ寸法より長値の場合
					if (col.Name == ProjectDBDef.CatalogShape.E.ToString() && digits > 0)
					{
						// A positive embed value must be strictly smaller than the same row's
						// depth, with values within 0.0001 treated as equal. D 200 with E 200 is
						// flagged while E 150 passes, and an empty depth skips the check.
						var depth = grid.Rows[e.RowIndex].Cells[ProjectDBDef.CatalogShape.D.ToString()].Value;

						if (depth != null && depth != DBNull.Value)
						{
							var d = System.Convert.ToDouble(depth);

							if (digits > d ||
								MathUtility.IsEqualReal(d, digits, 0.0001))
							{
								e.ErrorText = ("埋込寸法は奥行より小さい値を入力してください");
								return;
							}
						}
					}
					else { return; }
				}
                else
                {
                    // A non-double value in these columns is flagged, including an empty cell.
                    e.ErrorText = "実数値が入力されていません";
                    return;
                }
            }

            // 図面
            if (col.Name == CatalogManager.CatalogFields.Front.ToString() ||
                col.Name == CatalogManager.CatalogFields.Left.ToString() ||
                col.Name == CatalogManager.CatalogFields.Right.ToString() ||
                col.Name == CatalogManager.CatalogFields.Top.ToString() ||
                col.Name == CatalogManager.CatalogFields.Circuit.ToString()
                )
            {
                // ファイル存在チェック
                var filePath = (value == DBNull.Value || value == null) ? string.Empty : value.ToString();
                // A drawing path may be empty. A non-empty path must have a .dwg extension in any
                // letter case and must exist on disk, which is checked each time the cell's error
                // text is requested.
                var isEmpty = string.IsNullOrEmpty(filePath);
                var result = string.Empty;
                if (!isEmpty)
                {
                    // 拡張子チェック
                    if (Path.GetExtension(filePath).ToLower() != ".dwg")
                    {
                        result = ("DWGファイルではありません");
                    }
                    else if (!File.Exists(filePath))
                    {
                        result = ("ファイルが見つかりません");
                    }
                }

                e.ErrorText = result;
            }

            // 文字列
            if (col.Name == ProjectDBDef.Catalog.MAKER.ToString() ||
                col.Name == ProjectDBDef.Catalog.CATALOGNO.ToString()
                )
            {
                if (value == DBNull.Value || value == null || string.IsNullOrEmpty(value.ToString()))
                {
                    // A missing maker or catalog number is flagged on every row except the new-row
                    // placeholder, and buttonUpdate refuses to save while such a mark exists.
                    if (!row.IsNewRow)
                    {
                        e.ErrorText = "入力してください";
                    }
                }
            }
        }

        /// <summary>
        /// ブラウザ最後の列を表示させる
        /// </summary>
        /// <param name="dgv"></param>
        private void ScrollDgvToLastColumn(DataGridView dgv)
        {
            // Scrolls so the last visible non-frozen column is shown. It does nothing on an empty
            // grid or when that column is already displayed.
            if (dgv == null || dgv.RowCount < 1) { return; }
            
            var lastColumn = dgv.Columns.GetLastColumn(DataGridViewElementStates.Visible, DataGridViewElementStates.Frozen);

            if (lastColumn.Displayed)
            {
                return;
            }

            dgv.FirstDisplayedScrollingColumnIndex = lastColumn.Index;
        }

        private void OnSearchClosing(object sender, FormClosingEventArgs e)
        {
            // Disposing and clearing the field lets the next Ctrl+F open a new search window.
            _searchDlg.Dispose();
            _searchDlg = null;
        }
        private void OnSearch(object sender, string query)
        {
            // The target grid is the one that had focus when the window was opened, and the search
            // always runs in its CATALOGNO column.
            var grid = (sender as FormSearch).TargetControl as DataGridView;
            OnSearch(query, grid, grid.Columns["CATALOGNO"].Index);
        }

        private void OnSearch(string query, DataGridView grid, int columnIndex)
        {
            if (string.IsNullOrEmpty(query) || grid == null) { return; }

            // Holding Shift searches backwards.
            var reverseEnum = (ModifierKeys & Keys.Shift) == Keys.Shift;

            // The search starts at the current row. It moves one row past it when the current cell
            // is already in the search column, so repeating the same query steps to the next match
            // instead of finding the same one again.
            var searchRowIndex = 0;
            if (grid.CurrentCell != null)
            {
                searchRowIndex = grid.CurrentCell.RowIndex;

                if (columnIndex == grid.CurrentCell.ColumnIndex)
                {
                    if (reverseEnum)
                    {
                        searchRowIndex--;
                    }
                    else
                    {
                        searchRowIndex++;
                    }
                }
            }

            bool hitCell = false;


            Func<DataGridViewCell, bool> ChangeSelectedColumn = (cell) =>
            {
                // Integer columns match the whole value when the query parses as Int32, so "12" in
                // SEQNUMBER finds 12 but not 112. Other columns match a case-insensitive substring
                // of the formatted text, so "ab" finds "XAB-1".
                var text = cell.FormattedValue.ToString();

                if (string.IsNullOrEmpty(text)) { return false; }

                var match = false;
                int intValue = 0;
                if ((cell.ValueType == typeof(Int64) || cell.ValueType == typeof(Int32)) && Int32.TryParse(query, out intValue))
                {
                    match = Convert.ToInt32(cell.Value) == intValue;
                }
                else if (text.IndexOf(query, StringComparison.OrdinalIgnoreCase) >= 0)
                {
                    match = true;
                }

                if (match)
                {
                    var visibleCell = cell;
                    // When the matched column is hidden, the first visible cell in the same row
                    // becomes current instead. Scrolling failures are ignored.
                    if (!cell.OwningColumn.Visible)
                    {
                        visibleCell = cell.OwningRow.Cells.Cast<DataGridViewCell>().FirstOrDefault(c => c.OwningColumn.Visible);
                    }

                    if (visibleCell != null)
                    {
                        grid.CurrentCell = visibleCell;

                        if (!visibleCell.Displayed)
                        {
                            try
                            {
                                grid.FirstDisplayedCell = visibleCell;
                            }
                            catch { }
                        }
                    }
                }

                return match;
            };

            // Both directions wrap. Forward searches from the start row to the end, then from row
            // 0; backward searches from the start row to 0, then from the last row. A start of -1
            // or of Rows.Count skips the first pass, and the second pass covers all rows.
            if (!reverseEnum)
            {
                for (var i = searchRowIndex; i < grid.Rows.Count; i++)
                {
                    var cell = grid.Rows[i].Cells[columnIndex];
                    if (ChangeSelectedColumn(cell))
                    {
                        hitCell = true;
                        break;
                    }
                }

                if (!hitCell)
                {
                    for (var i = 0; i < searchRowIndex; i++)
                    {
                        var cell = grid.Rows[i].Cells[columnIndex];
                        if (ChangeSelectedColumn(cell))
                        {
                            break;
                        }
                    }
                }
            }
            else
            {
                for (var i = searchRowIndex; i >= 0; i--)
                {
                    var cell = grid.Rows[i].Cells[columnIndex];
                    if (ChangeSelectedColumn(cell))
                    {
                        hitCell = true;
                        break;
                    }
                }

                if (!hitCell)
                {
                    for (var i = grid.Rows.Count - 1; i > searchRowIndex; i--)
                    {
                        var cell = grid.Rows[i].Cells[columnIndex];
                        if (ChangeSelectedColumn(cell))
                        {
                            break;
                        }
                    }
                }
            }
        }

        private void GridKeyDown(object sender, KeyEventArgs e)
        {
            var grid = sender as DataGridView;

            // && binds tighter than ||, so either Ctrl+Right or End alone scrolls to the last
            // column.
            if ((e.Modifiers & Keys.Control) == Keys.Control && e.KeyCode == Keys.Right || e.KeyCode == Keys.End)
            {
                ScrollDgvToLastColumn(grid);
            }
            else if ((e.Modifiers & Keys.Control) == Keys.Control && e.KeyCode == Keys.V)
            {
                // Paste works only on an editable grid, that is, in edit mode.
                if (grid == null || grid.ReadOnly) { return; }

                ControlUtility.PasteClipToDataGridView(grid);
            }
            // セル値の削除
            else if (e.KeyCode == Keys.Delete)
            {
                // Delete clears the selected cells' values only in edit mode; it does not remove
                // rows.
                if (grid.ReadOnly) { return; }
                ControlUtility.EraseSelectedCellValues(grid);
            }
            else if (e.Modifiers.HasFlag(Keys.Control) && e.KeyCode == Keys.F)
            {
                // Only one search window exists at a time. A second Ctrl+F while it is open does
                // nothing, even from the other grid.
                if (_searchDlg == null)
                {
                    _searchDlg = new FormSearch();
                    _searchDlg.TargetControl = grid;
                    _searchDlg.Text = "型番検索" + (grid == this.gridOption ? "(付属品)" : string.Empty);
                    _searchDlg.Search += OnSearch;
                    _searchDlg.FormClosing += OnSearchClosing;
                    _searchDlg.Show(this);
                }
            }
            else if (e.KeyCode == Keys.F3)
            {
                // F3 repeats the window's last query on the grid it was opened for; with Shift
                // held it searches backwards.
                if (_searchDlg != null)
                {
                    OnSearch(_searchDlg, _searchDlg.Query);
                }
            }
        }
        private void GridCellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            var grid = sender as DataGridView;

            // Read-only means browse mode. There, in select mode, a double click on a gridMain row
            // chooses it as a CatalogRecord and closes the dialog with OK after the save prompt.
            // Option rows and header clicks do nothing.
            if (grid.ReadOnly)
            {
                if (this.IsSelectMode)
                {
                    if (e.RowIndex < 0) { return; }

                    var dRow = grid.Rows[e.RowIndex];
                    CatalogItemBase item = null;
                    if (grid == this.gridMain)
                    {
                        item = new CatalogRecord(dRow, ActiveGroup);
                    }

                    if (item == null) { return; }

                    if (SaveAssemblyIfChanged(true, false) == DialogResult.Cancel)
                    {
                        return;
                    }

                    SelectedItem = item;
                    DialogResult = DialogResult.OK;
                    Close();
                    return;
                }

                return;
            
            }

            if (e.RowIndex < 0 || e.ColumnIndex < 0) { return; }

            // In edit mode, a double click on a drawing or circuit column opens a DWG file picker
            // and writes the chosen path into the cell.
            var columnName = grid.Columns[e.ColumnIndex].Name;

            // 図面ファイル
            if (columnName == ProjectDBDef.CatalogShape.Front.ToString() ||
                columnName == ProjectDBDef.CatalogShape.Left.ToString() ||
                columnName == ProjectDBDef.CatalogShape.Right.ToString() ||
                columnName == ProjectDBDef.CatalogShape.Top.ToString() ||
                columnName == ProjectDBDef.CatalogShape.Circuit.ToString()
                )
            {
               
                var dlg = new Itjp.Ijcad.Windows.OpenFileDialog("DWGファイルの選択", string.Empty, "dwg", "Select File", Itjp.Ijcad.Windows.OpenFileDialog.OpenFileDialogFlags.DoNotTransferRemoteFiles);

                if (dlg.ShowDialog() == DialogResult.OK)
                {
                    var filePath = dlg.Filename;
                   
                    // A circuit path must pass CmdCircuitFromDevice.IsValidCircuitSymbolPath. A
                    // rejected path shows an error and leaves the cell unchanged.
                    if(columnName == ProjectDBDef.CatalogShape.Circuit.ToString()
                        && !CmdCircuitFromDevice.IsValidCircuitSymbolPath(filePath))
                    {
                        MessageBox.Show(this, "回路シンボルまたはパターンファイルを選択してください。", "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    else
                    {
                        // 値をセットする
                        grid.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = filePath;
                        // UpdateCellValue redraws the cell so the new path and its error mark
                        // appear at once.
                        grid.UpdateCellValue(e.ColumnIndex, e.RowIndex);
                    }
                }
            }
        }

        private void gridParts_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (listBoxAssembly.SelectedItem == null || gridParts.SelectedRows == null) { return; }

            var assem = listBoxAssembly.SelectedItem as CatalogAssembly;
            if (e.RowIndex < 0) { return; }

            var parts = gridParts.Rows[e.RowIndex].DataBoundItem as CatalogParts;
           
            // Double-clicking a part jumps to its row in the product or option grid by searching
            // the SEQNUMBER column for its sequence number. The integer match means 12 does not
            // hit 112, and a row hidden by a filter is not in the grid's rows and cannot be found.
            if (!parts.IsOption)
            {
                OnSearch(parts.SeqNumber.ToString(), gridMain, gridMain.Columns[CatalogManager.CatalogFields.SEQNUMBER.ToString()].Index);
            }
            else
            {
                OnSearch(parts.SeqNumber.ToString(), gridOption, gridOption.Columns[CatalogManager.CatalogFields.SEQNUMBER.ToString()].Index);
            }
        }
        #endregion

        #region アセンブリ内容保存処理

        /// <summary>
        /// アセンブリ内容を保存する
        /// </summary>
        private void buttonSave_Click(object sender, EventArgs e)
        {
            // The in-memory assemblies are written into _assemblyTable, and that table is saved
            // under _assemblyGroup, the group it was loaded from. The unsaved flag is cleared even
            // when no table is loaded.
            if (_assemblyTable != null)
            {
                CatalogAssembly.UpdateAssemblyTable(_assemblyTable, _assemblies);
                var activeGrp = _assemblyGroup;
                SaveAssemblyTable(activeGrp);

            }

            buttonSave.Enabled = false;
        }

        private void SaveAssemblyTable(string group)
        {
            using (var catalogDB = new DBConnectionAdapter(DBFilePath))
            {
                // The group's assembly table is emptied and then refilled from _assemblyTable. The
                // table name is bracket-quoted with ] doubled, so a table name a]b becomes [a]]b].
                catalogDB.Execute("DELETE FROM [" + (CatalogManager.ToAssemblyTableName(group) ?? string.Empty).Replace("]", "]]") + "]");

                catalogDB.Execute(CatalogManager.SQLSelectAssembly(group));
                // AcceptChanges first drops rows marked Deleted and leaves the rest Unchanged,
                // which SetAdded requires. Every remaining row is then marked Added so Update
                // inserts the whole table; BeginLoadData suspends notifications and constraints
                // meanwhile.
                _assemblyTable.BeginLoadData();
                _assemblyTable.AcceptChanges();

                foreach(var row in _assemblyTable.AsEnumerable())
                {
                    row.SetAdded();
                }

                _assemblyTable.EndLoadData();
                catalogDB.Update(_assemblyTable);
                // Afterwards the rows are Unchanged again, matching what the database now holds.
                _assemblyTable.AcceptChanges();
            }
        }

        #endregion

        /// <summary>
        /// アセンブリリスト項目ダブルクリック
        /// </summary>
        private void listBoxAssembly_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            // An assembly is returned by double click only in select mode. A click below the last
            // item gives index -1 and is ignored.
            if (!IsSelectMode) { return; }

            int item = listBoxAssembly.IndexFromPoint(e.X, e.Y);
            if (item == -1) { return; }

            if (SaveAssemblyIfChanged(true, false) == DialogResult.Cancel)
            {
                return;
            }

            // SelectedItem becomes the CatalogAssembly, which GetSelectedCatalogItem turns into an
            // attribute for the whole assembly.
            SelectedItem = listBoxAssembly.Items[item];
            DialogResult = DialogResult.OK;
            Close();
            return;
        }

        /// <summary>
        /// アセンブリが変更されている場合はプロンプトを表示して保存するか問い合わせる
        /// </summary>
        /// <returns>処理継続がNG(キャンセル)の場合はDialogResult.Cancelを返す。</returns>
        private DialogResult SaveAssemblyIfChanged(bool allowCancel, bool formClosing = false)
        {
            // Returns No when nothing is unsaved, so callers stop only on Cancel. With unsaved
            // changes the user is asked; Yes saves through buttonSave, and Cancel is offered only
            // when allowCancel is true.
            var result = DialogResult.No;

            if (buttonSave.Enabled)
            {
                var button = MessageBoxButtons.YesNo;
                if (allowCancel)
                {
                    button = MessageBoxButtons.YesNoCancel;
                }

                result = MessageBox.Show("アセンブリへの変更を保存しますか?", "確認", button, MessageBoxIcon.Question);

                if (result == DialogResult.Yes)
                {
                    buttonSave.PerformClick();
                    buttonSave.Enabled = false;
                }

                // When called from OnFormClosing, any answer except Cancel clears the flag and
                // triggers the close button, which sets DialogResult to Cancel before closing.
                if (formClosing)
                {
                    if (result != DialogResult.Cancel)
                    {
                        buttonSave.Enabled = false;
                        buttonClose.PerformClick();
                    }
                }
            }

            return result;

        }

        /// <summary>
        /// 選択状態のﾘｽﾄ項目を取得する
        /// </summary>
        /// <returns></returns>
        public CatalogItemAttribute GetSelectedCatalogItem()
        {
            // An assembly is returned whole. Otherwise the selection is a CatalogRecord, and the
            // attribute lists its group and its single sequence number as the main item.
            if (SelectedItem == null) { return null; }

            if (SelectedItem is CatalogAssembly)
            {
                // アセンブリ全体を返す
                return CatalogItemAttribute.FromAssembly(SelectedItem as CatalogAssembly);
            }

            // メイン項目の最初１つを返す
            return new CatalogItemAttribute()
            {
                Group = SelectedCatalogRecord.Group,
                MainItems =
                {
                    SelectedCatalogRecord.SeqNumber
                }
            };
        }

        private void buttonDelMain_Click(object sender, EventArgs e)
        {
            DeleteRows(gridMain, false);
        }

        private void buttonDelOption_Click(object sender, EventArgs e)
        {
            DeleteRows(gridOption, true);
        }

        private void DeleteRows(DataGridView grid, bool isOption)
        {
            // Nothing is done when nothing is selected. EndEdit commits a cell still being edited
            // before the rows are read.
            if (grid.SelectedCells == null || grid.SelectedCells.Count == 0) { return; }

            grid.EndEdit();

            // 選択行を取得する
            var rows = grid.SelectedCells.Cast<DataGridViewCell>().ToList().Select(c => c.OwningRow).Distinct().ToList();
            // Rows are gathered from the selected cells, so any selected cell selects its whole
            // row and each row is counted once. The new-row placeholder is dropped.
            rows.RemoveAll(r => r.IsNewRow); // 追加行

            // データベースに登録されていて使用中のアセンブリに存在する
            // 製品行/付属品行を取得する
            var seqNumberColumn = ProjectDBDef.Catalog.SEQNUMBER.ToString();
            var dataBaseRowsInUse = new List<DataGridViewRow>();
            foreach (var row in rows)
            {
                // A row whose sequence number is used by an assembly of the active group, with the
                // same product or option kind, is kept, and the user is told why.
                var value = row.Cells[seqNumberColumn].Value;
                if (value != DBNull.Value && value != null)
                {
                    if (IsUsedInAssembly(Convert.ToInt64(value), isOption))
                    {
                        dataBaseRowsInUse.Add(row);
                    }
                }
            }

            if (dataBaseRowsInUse.Any())
            {
                const string CAPTION = "アセンブリで使用されているデータは削除できません。";
                MessageBox.Show(CAPTION, "確認", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }

            // 使用中の行を削除リストから取り除くために行を整理して比較する
            dataBaseRowsInUse.ForEach(p => rows.Remove(p));

            // If every selected row is in use, nothing is deleted and no confirmation is asked.
            if (!rows.Any())
            {
                return;
            }

            // 使用中のデータが存在して削除できない行は
            // 削除選択はできない
            dataBaseRowsInUse.ForEach(p => p.Selected = false);

            // 確認メッセージが表示されるので
            // 削除予定の行を分かりやすくする（選択色を変更し再度選択入力保持する）
            var selBackColor = grid.DefaultCellStyle.SelectionBackColor;
            // The rows to delete are shown in crimson during the confirmation. The finally block
            // restores the colour whether the user answers Yes or No.
            grid.DefaultCellStyle.SelectionBackColor = Color.Crimson;
            rows.ForEach(r => r.Selected = true);

            try
            {
                var f = isOption ? "付属品" : "本体";
                var request = f + "の選択行を削除します。よろしいですか?";
                if (MessageBox.Show(request, "確認", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                {
                    return;
                }
            }
            finally
            {
                grid.DefaultCellStyle.SelectionBackColor = selBackColor;
            }

            // Rows are removed from the highest index down so earlier removals do not shift later
            // ones: indices 2, 5 and 7 are removed as 7, 5, 2. Removing bound rows leaves the
            // deletions pending in the table until update or cancel.
            var list = rows.Select(r => r.Index).ToList();
            list.Sort();
            list.Reverse();
            // 削除実行
            foreach (var i in list)
            {
                grid.Rows.RemoveAt(i);
            }
        }

        private bool IsUsedInAssembly(long seqNumber, bool isOption)
        {
            // Scans only the assemblies loaded for the active group. A match needs both the same
            // sequence number and the same option flag, because products and options take their
            // numbers from separate tables.
            foreach (var assem in _assemblies)
            {
                foreach (var item in assem.DisplayItems)
                {
                    if (item.SeqNumber == seqNumber && item.IsOption == isOption)
                    {
                        return true;
                    }
                }
            }

            return false;
        }

        /// <summary>
        /// フォームの位置・サイズ・分割位置の保存状態
        /// </summary>
        private class FormSizeState
        {
            private static string FormSizeStatePath
            {
                get
                {
                    // This is the same file that DeleteCacheFiles removes, so the two paths must
                    // be kept in step.
                    return Path.Combine(Path.GetTempPath(), typeof(FormCatalog).Name + "Size.json");
                }
            }

            /// <summary>
            /// These are public properties so JsonConvert can write and read them.
            /// </summary>
            public int X { get; set; }
            public int Y { get; set; }
            public int Width { get; set; }
            public int Height { get; set; }
            public int SplDistMain { get; set; }
            public int SplDistLeft { get; set; }
            public int SplDistRight { get; set; }
            /// <summary>
            /// The DPI at save time. OnLoad restores the other values only when this equals the
            /// form's current DeviceDpi, and SetTo does not apply it.
            /// </summary>
            public int Dpi { get; set; }

            /// <summary>
            /// フォームから状態を取得する
            /// </summary>
            public void GetFrom(FormCatalog form)
            {
                X = form.Location.X;
                Y = form.Location.Y;
                Width = form.Width;
                Height = form.Height;
                SplDistMain = form.splitContainerMain.SplitterDistance;
                SplDistLeft = form.splitContainerLeft.SplitterDistance;
                SplDistRight = form.splitContainerRight.SplitterDistance;
                Dpi = form.DeviceDpi;
            }

            /// <summary>
            /// フォームに状態を反映する
            /// </summary>
            public void SetTo(FormCatalog form)
            {
                // The form size is set before the splitter distances so each distance is applied
                // within the restored size.
                form.Location = new Point(X, Y);
                form.Size = new Size(Width, Height);
                form.splitContainerMain.SplitterDistance = SplDistMain;
                form.splitContainerLeft.SplitterDistance = SplDistLeft;
                form.splitContainerRight.SplitterDistance = SplDistRight;
            }

            public void Save()
            {
                try
                {
                    // Write failures are ignored, so a failed save only loses the layout.
                    File.WriteAllText(FormSizeStatePath, JsonConvert.SerializeObject(this));
                }
                catch (Exception)
                {
                }
            }

            public static FormSizeState Load()
            {
                FormSizeState state = null;
                try
                {
                    // A missing or unreadable file returns null, which OnLoad treats like a DPI
                    // mismatch by deleting the caches.
                    state = JsonConvert.DeserializeObject<FormSizeState>(File.ReadAllText(FormSizeStatePath));
                }
                catch (Exception)
                {
                }

                return state;
            }
        }
    }
}
