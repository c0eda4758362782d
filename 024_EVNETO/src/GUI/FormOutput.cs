/*
 * Runs the report output dialog for a set of page nodes. On load it queries the current work
 * database for locations, terminal tag locations and cable LOCATION attributes, and reads cabinet
 * names from CabinetManager. It then restores the last choices through UserIO and fills the
 * location view and the target folder list. Choosing a report kind enables the matching form-file
 * panel, and SetGridPanel switches the left pane between a terminal grid, a cabinet check grid and
 * a location tree. The OK handler validates the input and may ask FormCreateForm for a layout. It
 * then collects paths, locations and table split settings into an OutputInfo, saves the choices
 * back and closes with DialogResult.OK, after which callers read GetInfo, GetReportInfo and
 * NewPageParentId.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.IO;
using System.Windows.Forms;
using Itjp.Ijcad.ApplicationServices;
using EVNETO.PageObject;
using EVNETO.ProjectObject;
using EVNETO.Common.Utility;
using log4net;
using SQLite = System.Data.SQLite;
using EVNETO.Cabinet;
using EVNETO.Common.Interaction;
using EVNETO.Common.SQLite;
using EVNETO.Common.EVNETOApp;
using EVNETO.Common.Ini;
using System.Drawing;
using static EVNETO.Common.EVNETOApp.AppConstants;
using Message = EVNETO.Common.Interaction.Message;

namespace EVNETO.GUI
{
    /// <summary>
    /// フォーム出力情報クラス
    /// </summary>
    public partial class FormOutput : FormBase
    {
        /// <summary>出力情報</summary>
        private OutputInfo _info = new OutputInfo();
        /// <summary>帳票ファイル情報</summary>
        private ReportFormInfo _repInfo;
        /// <summary>ケーブルの貫通シンボルロケーション文字列</summary>
        private List<string> _cableLocations = new List<string>();
        /// <summary>
        /// Result of the location list query; its first column is taken as the location string when
        /// the tree is built.
        /// </summary>
        private System.Data.DataTable _locationTable;
        /// <summary>
        /// Result of the terminal tag location query, shown read-only for the terminal-block
        /// report, where one row is picked by selection rather than by a check cell.
        /// </summary>
        private System.Data.DataTable _terminalTable;
        /// <summary>
        /// Single-column table of cabinet names built by GetCabinetNames, bound to the grid for the
        /// device list.
        /// </summary>
        private System.Data.DataTable _cabinetTable;
        /// <summary>
        /// Comma-joined page node ids spliced into the IN (...) clauses of the load queries; it
        /// stays null when the parameterless constructor is used.
        /// </summary>
        private readonly string _sqlNodeList;
        /// <summary>
        /// Chooses the root for the folder combo: the project of the active document's page when
        /// true, otherwise the project of the current work database path.
        /// </summary>
        private bool _isFromSimple;
        private readonly EVNETO.Common.Ini.ProfileIO _profile = new EVNETO.Common.Ini.ProfileIO(null);
        private List<long> _nodeIds = new List<long>();
        /// <summary>
        /// Id of the folder chosen in comboFolder, set only when OK succeeds; it stays -1 if the
        /// dialog is closed any other way.
        /// </summary>
        public long NewPageParentId { get; private set; } = -1;

        public FormOutput()
        {
            InitializeComponent();
        }

        /// <summary>
        /// SetGridPanel copies this into treeLocation.PathSeparator, so node FullPath values and
        /// the root-prefix stripping in btnOK_Click use the same character.
        /// </summary>
        public static char PathSeparator = '_';
        public FormOutput(List<long> nodeIdList, bool isFromSimple = false)
        {
            InitializeComponent();
            // Ids are joined for SQL IN lists, e.g. a list of 3 and 7 becomes "3,7".
            _sqlNodeList = string.Join(",", nodeIdList.Select(id => id.ToString()).ToList());
            _isFromSimple = isFromSimple;
            _nodeIds.AddRange(nodeIdList);
        }

        /// <summary>
        /// Load event を発生させます。
        /// </summary>
        /// <param name="e"></param>
        protected override void OnLoad(EventArgs e)
        {
            // The designed size becomes the minimum, so the anchored controls never get squeezed
            // below their layout.
            MinimumSize = new Size(Width, Height);

            try
            {
                EVNETO.Common.SQLite.DBConnection dbConnection = SystemManager.Instance.ProjectTreeManager.CurrentWorkDB;
                
                //===========================
                // 要素取得
                //---------------------------
                _locationTable = dbConnection.Execute(EVNETO.Common.SQLite.SQLCreater.LocationList(_sqlNodeList));
                // These tables are filled before any radio button is set below, because the
                // CheckedChanged handlers call SetGridPanel, which binds them.
                _terminalTable = dbConnection.Execute(EVNETO.Common.SQLite.SQLCreater.TerminalTagLocationList(_sqlNodeList));
                _cabinetTable = GetCabinetNames(dbConnection.Path);

                //ケーブルの属性にあるロケーションを抽出
                System.Data.DataTable table = dbConnection.Execute($"SELECT {ProjectDBDef.DWG_Cable.Attribute} FROM {ProjectDBDef.TableNames.DWG_Cable}  WHERE {ProjectDBDef.DWG_Cable.PageNodeId} in ({_sqlNodeList})");
                if (table != null)
                {
                    // Each cable's attribute column holds a JSON object of string pairs; only
                    // objects with a LOCATION key add a value, and repeated values are kept here
                    // and filtered when the tree is built.
                    foreach (var attrStr in table.AsEnumerable().Select(r => Convert.ToString(r[0])))
                    {
                        var attributeDictionary = Newtonsoft.Json.JsonConvert.DeserializeObject<Dictionary<string, string>>(attrStr);
                        if (attributeDictionary.ContainsKey("LOCATION"))
                        {
                            var strVal = attributeDictionary["LOCATION"];
                            _cableLocations.Add(strVal);
                        }
                    }
                }

                //===========================
                // 見た目以降
                //---------------------------
                if (AppConstants.AppEdition == AppConstants.eEdition.LT)
                {
                    // In this edition only the two parts reports stay selectable.
                    rdbCable.Enabled = false;
                    rdbDevice.Enabled = false;
                    rdbMokuji.Enabled = false;
                    rdbNetList.Enabled = false;
                    rdbTanshi.Enabled = false;

                    // The consistency confirmation is taken as given and hidden, leaving OK
                    // enabled from the start.
                    chkConsis.Checked = true;
                    chkConsis.Visible = false;
                    btnOK.Enabled = true;
                }
                // Starts with every cabinet row checked; the grid may not hold cabinet rows yet,
                // so SetGridPanel applies this state again when it binds them.
                chkLocationAll.Checked = true;

                // User情報設定ファイル取得
                UserIO userInfo = new UserIO();

                // フォーム使用の有無
                SetCheck(pnlFormSelect, userInfo.GetIntValue(Name, pnlFormSelect.Name, 0));
                // Remembered radio choices default to 0 when nothing has been stored yet; the
                // output type defaults to inserting into the current page.
                SetCheck(pnlOutput, userInfo.GetIntValue(Name, pnlOutput.Name, 0));
                // フォームの出力タイプ
                SetCheck(grbOutputPath, userInfo.GetIntValue(Name, grbOutputPath.Name, (int)EVNETO.ProjectObject.SheetAttribute.Output.CurrentPage));

                // 記憶してあったフォームのパスを設定
                txtBuhin1.Text = userInfo.GetValue(Name, txtBuhin1.Name, _profile.formItem.Buhin);
                // Each form path falls back to the system profile value when no remembered value
                // exists.
                txtBuhin2.Text = userInfo.GetValue(Name, txtBuhin2.Name, _profile.formItem.BuhinShukei);
                txtNetList.Text = userInfo.GetValue(Name, txtNetList.Name, _profile.formItem.NetList);
                txtTanshi.Text = userInfo.GetValue(Name, txtTanshi.Name, _profile.formItem.Tanshidai);
                txtMokuji.Text = userInfo.GetValue(Name, txtMokuji.Name, _profile.formItem.Mokuji);
                txtDevice.Text = userInfo.GetValue(Name, txtDevice.Name, _profile.formItem.DeviceList);
                txtCable.Text = userInfo.GetValue(Name, txtCable.Name, _profile.formItem.CableList);
                // Excel出力フォームのパスを設定
                txtExcel.Text = userInfo.GetValue(Name, txtExcel.Name, "");
                // CSV出力フォームのパスを設定
                txtCSV.Text = userInfo.GetValue(Name, txtCSV.Name, "");
                // The option is stored as 1 or 0; any other stored number reads as unchecked.
                checkOption.Checked = userInfo.GetIntValue(Name, checkOption.Name, 0) == 1;

                // The folder choice only matters for new pages; UpdateSplitOption keeps this in
                // step later.
                comboFolder.Enabled = rdbOutputNew.Checked;

                // Called directly in case no radio button changed state above, which would leave
                // the grid and tree unfilled.
                SetGridPanel();

                ProjectTreeManager treeManager = SystemManager.Instance.ProjectTreeManager;
                ProjectNode node;
                if (_isFromSimple)
                {
                    // The project node is reached through the page node of the active drawing
                    // document.
                    node = treeManager.GetProjectNode(treeManager.GetPageNode(Itjp.Ijcad.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument));
                }
                else
                {
                    node = treeManager.GetPathProject(treeManager.CurrentWorkDB.Path);
                }
                var nodes = treeManager.GetExistDataTable(NodeId.NodeObjectType.Folder, true);

                // The first entry is the project root itself; each folder row adds
                // "ProjectName\FolderName" mapped to its node id, e.g. project P with folder F
                // gives "P\F". Dictionary.Add throws on a repeated display name, which ends in the
                // catch below and closes the dialog.
                Dictionary<string, long> comboBoxMenu = new Dictionary<string, long>
                {
                    { node.Name,node.Id.Id }
                };
                foreach (var dataRow in nodes.AsEnumerable())
                {
                    string name = node.Name + "\\" + dataRow.Field<string>("NodeName");
                    long id = dataRow.Field<long>("NodeId");
                    comboBoxMenu.Add(name, id);
                }

                this.comboFolder.DisplayMember = "Key";
                this.comboFolder.ValueMember = "Value";
                // The BindingSource exposes each KeyValuePair, so Key is displayed and
                // SelectedValue yields the long id read in btnOK_Click.
                var bindingSource = new BindingSource(comboBoxMenu, null);
                this.comboFolder.DataSource = bindingSource;

                // テーブルを分割する設定を読み込み、表示
                UpdateSplitOption();
            }
            catch (Exception ex)
            {
                // A failure closes the dialog, since it cannot be used half-initialized.
                EVNETO.Common.Interaction.Message.Error("画面の初期値取得に失敗しました。", ex);
                Close();
            }
        }

        /// <summary>
        /// 筐体名一覧を取得します。
        /// バックグラウンドで筐体や図枠を読み込みます
        /// </summary>
        /// <returns></returns>
        private DataTable GetCabinetNames(string dbPath)
        {
            var cabinetManager = CabinetManager.GetManager(dbPath, true);
            IEnumerable<string> cabinets = cabinetManager.CabinetShapes.Select(x => x.Name);
            DataTable shapeDataTable = new DataTable();
            // The column is named after DWG_Cabinet.Name so SetGridPanel can find it by that name
            // to set the header text.
            shapeDataTable.Columns.Add(ProjectDBDef.DWG_Cabinet.Name.ToString());
            foreach (var cabinet in cabinets)
            {
                shapeDataTable.Rows.Add(cabinet);
            }

            return shapeDataTable;
        }

        /// <summary>
        /// ＯＫボタンクリックイベントです。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnOK_Click(object sender, EventArgs e)
        {
            // Read first so validation and the switches below see the chosen output type; the cast
            // relies on GetCheck's values for this group matching SheetAttribute.Output.
            _info.TypeOutput = (SheetAttribute.Output)GetCheck(grbOutputPath);

            // 入力チェック
            if (!ControlValidate())
            {
                // Returning without setting DialogResult keeps the dialog open for correction.
                return;
            }

            // フォームの作成
            if (this.rdbSelectItem.Checked || this.rdbOutputExcel.Checked || this.rdbOutputCSV.Checked)
            {
                // Item selection, Excel and CSV output all need a layout from FormCreateForm;
                // cancelling it aborts OK and leaves _repInfo unchanged.
                FormCreateForm dlg = new FormCreateForm((SheetAttribute.Category)GetCheck(pnlFormSelect), false);
                if (dlg.ShowDialog() == DialogResult.Cancel)
                {
                    return;
                }
                _repInfo = dlg.ReportInfo;
            }

            // 種別
            _info.TypeCategory = (SheetAttribute.Category)GetCheck(pnlFormSelect);

            // フォームパス
            switch (_info.TypeCategory)
            {
                // Only the text box of the selected report kind becomes FormPath; paths typed for
                // other kinds are ignored.
                case SheetAttribute.Category.Buhin:
                    _info.FormPath = txtBuhin1.Text;
                    break;
                case SheetAttribute.Category.BuhinShukei:
                    _info.FormPath = txtBuhin2.Text;
                    break;
                case SheetAttribute.Category.NetList:
                    _info.FormPath = txtNetList.Text;
                    break;
                case SheetAttribute.Category.Tanshidai:
                    _info.FormPath = txtTanshi.Text;
                    break;
                case SheetAttribute.Category.Mokuji:
                    _info.FormPath = txtMokuji.Text;
                    break;
                case SheetAttribute.Category.DeviceList:
                    _info.FormPath = txtDevice.Text;
                    break;
                case SheetAttribute.Category.CableList:
                    _info.FormPath = txtCable.Text;
                    break;
            }

            // 出力フォームパス
            switch (_info.TypeOutput)
            {
                // New-page and current-page output leave OutputPath untouched.
                case SheetAttribute.Output.Excel:
                    _info.OutputPath = txtExcel.Text;
                    break;
                case SheetAttribute.Output.Csv:
                    _info.OutputPath = txtCSV.Text;
                    break;
            }

            // ロケーション取得
            if (this.rdbDevice.Checked || this.rdbTanshi.Checked)
            {
                // Device list and terminal-block reports take their targets from the grid; every
                // other kind uses the tree.
                foreach (DataGridViewRow row in gridLocation.Rows)
                {
                    //端子台表はタグ情報を次各リストに返す
                    if (_info.TypeCategory == SheetAttribute.Category.Tanshidai)
                    {
                        // Terminal rows are chosen by selection, and each selected row adds its
                        // tag and its location at matching positions in the two lists.
                        if (row.Selected)
                        {
                            _info.Tags.Add(row.Cells[2].Value.ToString());
                            _info.Locations.Add(row.Cells[1].Value.ToString());
                        }
                    }
                    else
                    {
                        // Cabinet rows count when their check cell is on.
                        if (IsCheckOn(row, ClmCheck.Name))
                        {
                            _info.Locations.Add(row.Cells[1].Value.ToString());
                        }
                    }
                }
            }
            else
            {
                // Checked nodes are returned as paths without the root, e.g. root "ロケーション" with
                // FullPath "ロケーション_A_B" gives "A_B"; the root node itself is dropped by the last
                // filter.
                var topNodeName = treeLocation.Nodes[0].Text;

                _info.Locations.AddRange(treeLocation.Nodes.OfType<TreeNode>().SelectMany(x => GetNodeAndChildren(x)).Where(x => x.Checked)
                    .Select(x => x.FullPath.Replace(topNodeName + PathSeparator, ""))
                    .Where(x => x != topNodeName));
            }
            // An option box that is disabled for the current report kind yields false even if it
            // still shows a check.
            _info.IncludeOptions = this.checkOption.Enabled ? this.checkOption.Checked : false;
            // The combo is bound to a Dictionary<string, long>, so the selected value unboxes as a
            // long.
            NewPageParentId = (long)comboFolder.SelectedValue;

            // Split settings come from what the table split dialog stored, not from controls on
            // this form.
            _info.TableDivideSetting = GetTableDivideSetting(_info.TypeOutput);

            #region //直近の選択情報を記憶

            // User情報設定ファイル取得
            UserIO userInfo = new UserIO();

            // フォーム使用の有無の記憶
            userInfo.SetIntValue(Name, pnlFormSelect.Name, GetCheck(pnlFormSelect));
            // Values are written under the form name and control names, the same keys OnLoad reads
            // them back from.
            userInfo.SetIntValue(Name, pnlOutput.Name, GetCheck(pnlOutput));
            // フォームの出力タイプの記憶
            userInfo.SetIntValue(Name, grbOutputPath.Name, GetCheck(grbOutputPath));
            // フォームパスを記憶
            userInfo.SetValue(Name, txtBuhin1.Name, txtBuhin1.Text);
            userInfo.SetValue(Name, txtBuhin2.Name, txtBuhin2.Text);
            userInfo.SetValue(Name, txtNetList.Name, txtNetList.Text);
            userInfo.SetValue(Name, txtTanshi.Name, txtTanshi.Text);
            userInfo.SetValue(Name, txtMokuji.Name, txtMokuji.Text);
            userInfo.SetValue(Name, txtDevice.Name, txtDevice.Text);
            userInfo.SetValue(Name, txtCable.Name, txtCable.Text);
            // フォームパスを記憶
            userInfo.SetValue(Name, txtExcel.Name, txtExcel.Text);
            // フォームパスを記憶
            userInfo.SetValue(Name, txtCSV.Name, txtCSV.Text);
            // オプション有無を記憶
            userInfo.SetIntValue(Name, checkOption.Name, checkOption.Checked ? 1 : 0);
            #endregion

            // Setting DialogResult closes the modal dialog; reaching this line means validation
            // passed and every choice was saved.
            this.DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// 「フォーム」部分から「参照」ボタンクリックイベントです。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnForm_Click(object sender, EventArgs e)
        {
            // All seven Browse buttons share this handler, so the target box is chosen from the
            // selected report kind rather than from sender, with txtBuhin1 as the fallback.
            TextBox txt = this.txtBuhin1;
            switch (GetCheck(pnlFormSelect))
            {
                case (int)SheetAttribute.Category.Buhin:
                    txt = this.txtBuhin1;
                    break;
                case (int)SheetAttribute.Category.BuhinShukei:
                    txt = this.txtBuhin2;
                    break;
                case (int)SheetAttribute.Category.NetList:
                    txt = this.txtNetList;
                    break;
                case (int)SheetAttribute.Category.Tanshidai:
                    txt = this.txtTanshi;
                    break;
                case (int)SheetAttribute.Category.Mokuji:
                    txt = this.txtMokuji;
                    break;
                case (int)SheetAttribute.Category.DeviceList:
                    txt = this.txtDevice;
                    break;
                case (int)SheetAttribute.Category.CableList:
                    txt = this.txtCable;
                    break;
            }

            //========================================
            // 文字列がなかったら TemplateFilePath を入れる
            //----------------------------------------
            if (string.IsNullOrEmpty(txt.Text))
            {
                // Clearing both keeps the dialog from opening at the folder and name left over
                // from a previous browse for another kind.
                openFileDialog.InitialDirectory = "";
                openFileDialog.FileName = "";
            }
            else
            {
                // An existing path opens the dialog in its folder with its file name preselected.
                openFileDialog.InitialDirectory = Path.GetDirectoryName(txt.Text);
                openFileDialog.FileName = Path.GetFileName(txt.Text);
            }


            //========================================
            // ファイルダイアログ表示
            //----------------------------------------
            if (openFileDialog.ShowDialog() == DialogResult.OK)
            {
                txt.Text = openFileDialog.FileName;
            }
        }

        /// <summary>
        /// Excel出力から「参照」ボタンクリックイベントです。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnExcel_Click(object sender, EventArgs e)
        {
            // With an empty box the shared dialog keeps whatever directory and name it last had.
            if (!string.IsNullOrEmpty(txtExcel.Text))
            {
                this.outPathFileDialog.InitialDirectory = Path.GetDirectoryName(txtExcel.Text);
                this.outPathFileDialog.FileName = Path.GetFileName(txtExcel.Text);
            }
            // Excel and CSV browsing share outPathFileDialog, so the filter and extension are
            // reset on every use.
            this.outPathFileDialog.Filter = "XLSXファイル|*.xlsx";
            this.outPathFileDialog.DefaultExt = "xlsx";
            // OverwritePrompt is off in the designer; overwriting an existing file is confirmed in
            // ControlValidate instead.
            if (this.outPathFileDialog.ShowDialog() == DialogResult.OK)
            {
                txtExcel.Text = this.outPathFileDialog.FileName;
            }
        }

        /// <summary>
        /// CSV出力から「参照」ボタンクリックイベントです。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnCSV_Click(object sender, EventArgs e)
        {
            if (!string.IsNullOrEmpty(txtCSV.Text))
            {
                this.outPathFileDialog.InitialDirectory = Path.GetDirectoryName(txtCSV.Text);
                this.outPathFileDialog.FileName = Path.GetFileName(txtCSV.Text);
            }
            // Resets the filter the Excel browse may have changed on the shared dialog.
            outPathFileDialog.Filter = "CSVファイル|*.csv";
            outPathFileDialog.DefaultExt = "csv";
            if (outPathFileDialog.ShowDialog() == DialogResult.OK)
            {
                this.txtCSV.Text = outPathFileDialog.FileName;
            }
        }

        /// <summary>
        /// ロケーショングリッドに設定します。
        /// </summary>
        private void SetGridPanel()
        {
            SystemManager.Instance.LOGGER.DebugFormat("帳票種別：端子台表={0}", this.rdbTanshi.Checked);
            if (rdbTanshi.Checked)
            {
                // Rebinding only when the source changes keeps the user's current selection when
                // this runs again for the same kind.
                if (gridLocation.DataSource != _terminalTable)
                {
                    SystemManager.Instance.LOGGER.Info("端子回路シンボル（器具番号、ロケーション）一覧設定");
                    // The all-check box only drives the cabinet grid, so it is hidden here.
                    this.chkLocationAll.Visible = false;

                    gridLocation.DataSource = _terminalTable;
                    // Column 0 is hidden for terminal rows and shown again in the cabinet view,
                    // where ClmCheck is read.
                    gridLocation.Columns[0].Visible = false;
                    gridLocation.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
                    gridLocation.ReadOnly = true;
                    this.treeLocation.Visible = false;
                }
            }
            else if (rdbDevice.Checked)
            {
                if (gridLocation.DataSource != _cabinetTable)
                {
                    SystemManager.Instance.LOGGER.Info("筐体名一覧設定");
                    this.chkLocationAll.Visible = true;
                    gridLocation.DataSource = _cabinetTable;
                    gridLocation.Columns[0].Visible = true;
                    gridLocation.SelectionMode = DataGridViewSelectionMode.RowHeaderSelect;
                    gridLocation.ReadOnly = false;
                    gridLocation.Columns[ProjectDBDef.DWG_Cabinet.Name.ToString()].HeaderText = "筐体名";
                    // Applies the current all-check state to the newly bound cabinet rows.
                    chkLocationAll_CheckedChanged(null, null);
                    this.treeLocation.Visible = false;
                }
            }
            else
            {
                // The cable list always rebuilds, because it merges the cable LOCATION values into
                // the tree and then unbinds the grid.
                if (gridLocation.DataSource != _locationTable || rdbCable.Checked)
                {
                    SystemManager.Instance.LOGGER.Info("ロケーション一覧設定");
                    gridLocation.DataSource = _locationTable;
                    this.treeLocation.Visible = true;
                    this.treeLocation.CheckBoxes = true;
                    this.treeLocation.LabelEdit = true;
                    this.treeLocation.PathSeparator = PathSeparator.ToString();
                    // The tree is rebuilt from scratch under a single root node, so earlier checks
                    // are lost.
                    this.treeLocation.Nodes.Clear();
                    var rootNode = new TreeNode() { Text = "ロケーション" };
                    treeLocation.Nodes.Add(rootNode);
                    var locationList = _locationTable.AsEnumerable().Select(r => Convert.ToString(r[0])).ToList();
                    if (rdbCable.Checked)
                    {
                        foreach (var loc in _cableLocations)
                        {
                            // Adds each cable location at most once and only if the location table
                            // lacks it.
                            if (!locationList.Contains(loc))
                            {
                                locationList.Add(loc);
                            }
                        }
                        // With DataSource null, ControlValidate skips its empty-grid check, and
                        // the next call rebuilds because the source differs from _locationTable.
                        gridLocation.DataSource = null;
                    }
                    foreach (var loc in locationList)
                    {
                        ControlUtility.CreateNodeByPath(rootNode, loc, PathSeparator.ToString());
                        // An empty location is also added directly as an unnamed child of the root
                        // so it can be checked.
                        if (loc == string.Empty)
                        {
                            rootNode.Nodes.Add(loc);
                        }
                    }
                    this.treeLocation.ExpandAll();
                    // With no event args this checks every top-level node; each assignment can
                    // raise AfterCheck, which carries the state down the tree.
                    treeLocation_AfterCheck(null, null);
                }
            }
        }

        /// <summary>
        /// ロケーションの「全オン」チェック変更イベントです。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void chkLocationAll_CheckedChanged(object sender, EventArgs e)
        {
            // Writes the box state into every row's ClmCheck cell; with no rows bound nothing
            // changes.
            for (int i = 0; i < gridLocation.Rows.Count; ++i)
            {
                gridLocation[ClmCheck.Name, i].Value = chkLocationAll.Checked;
            }
        }

        private void treeLocation_AfterCheck(object sender, TreeViewEventArgs e)
        {
            // Null event args mean a call from SetGridPanel, which turns on every top-level node.
            TreeNodeCollection nodes = treeLocation.Nodes;
            bool enable = true;

            if (e != null)
            {
                // Otherwise the toggled node's state is copied to its direct children; each child
                // assignment can raise AfterCheck again, so a whole subtree follows its parent.
                nodes = e.Node.Nodes;
                enable = e.Node.Checked;
            }

            foreach (TreeNode node in nodes)
            {
                node.Checked = enable;
            }
        }


        /// <summary>
        /// フォーム使用の切り替えイベントです。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void rdbForm_CheckedChanged(object sender, EventArgs e)
        {
            // Form file panels are usable only with "use form"; item selection disables them, and
            // ControlValidate then skips their paths.
            pnlForm.Enabled = this.rdbForm.Checked;
        }

        /// <summary>
        /// 出力対象変更イベントです。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void rdbKind_CheckedChanged(object sender, EventArgs e)
        {
            // Only the selected kind's form panel is enabled.
            pnlBuhin1.Enabled = this.rdbBuhin1.Checked;
            pnlBuhin2.Enabled = this.rdbBuhin2.Checked;
            pnlNetList.Enabled = this.rdbNetList.Checked;
            pnlMokuji.Enabled = this.rdbMokuji.Checked;
            pnlTanshi.Enabled = this.rdbTanshi.Checked;
            pnlDevice.Enabled = this.rdbDevice.Checked;
            pnlCable.Enabled = this.rdbCable.Checked;

            // The include-accessories option applies only to the two parts reports and the device
            // list.
            checkOption.Enabled = this.rdbBuhin1.Checked || this.rdbBuhin2.Checked || this.rdbDevice.Checked;

            SetGridPanel();
        }

        /// <summary>
        /// 出力先の切り替えイベントです。
        /// </summary>
        /// <param name="sender">切り替えオブジェクト</param>
        /// <param name="e">イベント情報</param>
        private void rdbOutput_CheckedChanged(object sender, EventArgs e)
        {
            // Output type changes affect the split button, the Excel and CSV panels, the folder
            // combo and whether the form panels are usable.
            UpdateSplitOption();
        }

        /// <summary>
        /// 整合性チェックチェック変更イベントです。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void chkConsis_CheckedChanged(object sender, EventArgs e)
        {
            // OK stays disabled until the user confirms the consistency check result.
            this.btnOK.Enabled = this.chkConsis.Checked;
        }

        /// <summary>
        /// 入力チェック処理。
        /// エラーメッセージを表示する
        /// </summary>
        /// <returns>true=Good、false=NG</returns>
        private bool ControlValidate()
        {
            // フォーム
            Func<TextBox, bool> ckFormPath = (txt) =>
            {
                // Control.Enabled is false when a parent panel is disabled, so only the selected
                // kind's form path is checked, and only while form use is on; e.g. with the net
                // list chosen, an empty txtBuhin1 passes.
                if (!txt.Enabled) return true;
                if (string.IsNullOrEmpty(txt.Text) || !File.Exists(txt.Text))
                {
                    Message.ErrorFormat("{0}のパスが不正です。\nパスを確認して下さい。", "フォーム");
                    txt.Focus();
                    return false;
                }
                return true;
            };
            // Checks stop at the first failing box, which receives the focus.
            if (!ckFormPath(this.txtBuhin1)) return false;
            if (!ckFormPath(this.txtBuhin2)) return false;
            if (!ckFormPath(this.txtNetList)) return false;
            if (!ckFormPath(this.txtTanshi)) return false;
            if (!ckFormPath(this.txtMokuji)) return false;
            if (!ckFormPath(this.txtDevice)) return false;
            if (!ckFormPath(this.txtCable)) return false;

            // ロケーションリスト
            if (gridLocation.DataSource != null && gridLocation.Rows.Count == 0)
            {
                // Only a bound but empty grid fails here.
                Message.Error("ロケーションがありません。");
                gridLocation.Focus();
                return false;
            }

            // 出力フォームパス
            Func<TextBox, bool> ckPath = (txt) =>
            {
                // The same Enabled rule applies through pnlExcel and pnlCSV, so only the active
                // output path is checked.
                if (!txt.Enabled) return true;
                if (string.IsNullOrEmpty(txt.Text))
                {
                    Message.ErrorFormat("{0}のパスが不正です。\nパスを確認して下さい。", "フォーム");
                    txt.Focus();
                    return false;
                }
                // フォルダ有無確認
                var dir = Path.GetDirectoryName(txt.Text);
                // A bare file name yields an empty directory and is rejected, as is a folder that
                // does not exist.
                if (string.IsNullOrEmpty(dir) || !Directory.Exists(dir))
                {
                    Message.ErrorFormat("出力先のフォルダが存在しません。\n{0}", dir);
                    txt.Focus();
                    return false;
                }

                if (File.Exists(txt.Text))
                {
                    // The default button is No, so pressing Enter does not overwrite the file.
                    if (DialogResult.Yes != MessageBox.Show(string.Format("ファイル[{0}]は既に存在します。\n上書きしますか？", txt.Text), "上書き確認", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2))
                    {
                        txt.Focus();
                        return false;
                    }
                }

                return true;
            };

            if (!ckPath(this.txtExcel)) return false;
            if (!ckPath(this.txtCSV)) return false;

            // ロケーションの项目チェック
            try
            {
                if (this.rdbTanshi.Checked)
                {
                    // Exactly one selected terminal row is required; MultiSelect is off, so in
                    // practice this fails when no row is selected.
                    if (gridLocation.Rows.Cast<DataGridViewRow>().Where(row => row.Selected)
                        .Select(row => string.Format("({0},{1})", row.Cells[1].Value.ToString(), row.Cells[2].Value.ToString())).Count() != 1)
                    {
                        Message.Error("出力対象の（器具番号、ロケーション）を選択して下さい。");
                        gridLocation.Focus();
                        return false;
                    }
                }
                else if (this.rdbDevice.Checked)
                {
                    // Each row's check cell text is parsed as a bool; a value that does not parse
                    // throws, and the catch below reports it.
                    if (!gridLocation.Rows.Cast<DataGridViewRow>().Where(row => bool.Parse(row.Cells[ClmCheck.Name].Value.ToString()))
                        .Select(row => row.Cells[1].Value.ToString()).Any())
                    {
                        var strError = "出力対象のロケーションを選択して下さい。";
                        if (this.rdbDevice.Checked)
                        {
                            strError = "出力対象の筐体を選択して下さい。";

                        }

                        Message.Error(strError);
                        gridLocation.Focus();
                        return false;
                    }
                }
                else if (!treeLocation.Nodes.OfType<TreeNode>().SelectMany(x => GetNodeAndChildren(x)).Where(x => x.Checked)
                    .Select(x => x.Text).Any())
                {
                    // Any checked tree node passes, the root included.
                    Message.Error("出力対象の（器具番号、ロケーション）を選択して下さい。");
                    treeLocation.Focus();
                    return false;
                }
            }
            catch (Exception ex)
            {
                // Any exception during these checks is shown and counted as a failed validation.
                Message.Error(ex);
                gridLocation.Focus();
                return false;
            }

            return true;
        }

        private IEnumerable<TreeNode> GetNodeAndChildren(TreeNode node)
        {
            // Flattens a subtree in pre-order: root R with children A (which has child A1) and B
            // gives R, A, A1, B.
            return new[] { node }.Concat(node.Nodes.OfType<TreeNode>().SelectMany(x => GetNodeAndChildren(x)));
        }

        /// <summary>
        /// 出力情報を取得します。
        /// </summary>
        /// <returns>出力情報</returns>
        public OutputInfo GetInfo()
        {
            // Filled only by a successful OK; before that it holds a fresh OutputInfo.
            return _info;
        }

        /// <summary>
        /// 帳票フォーム情報を取得します。
        /// </summary>
        /// <returns>帳票フォーム情報</returns>
        public ReportFormInfo GetReportInfo()
        {
            // Null unless OK went through FormCreateForm, that is for item selection, Excel or CSV
            // output.
            return _repInfo;
        }


        /// <summary>
        /// システム設定取得ボタンクリックイベントです。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnProfile_Click(object sender, EventArgs e)
        {
            // Overwrites all seven form paths with the system profile values, the same defaults
            // OnLoad falls back to; the Excel and CSV paths are left as they are.
            txtBuhin1.Text = _profile.formItem.Buhin;
            txtBuhin2.Text = _profile.formItem.BuhinShukei;
            txtNetList.Text = _profile.formItem.NetList;
            txtTanshi.Text = _profile.formItem.Tanshidai;
            txtMokuji.Text = _profile.formItem.Mokuji;
            txtDevice.Text = _profile.formItem.DeviceList;
            txtCable.Text = _profile.formItem.CableList;
        }

        private void UpdateSplitOption()
        {
            // Table splitting applies only to drawing output, that is a new page or the current
            // page.
            btnTableDivideSettings.Enabled = this.rdbOutputNew.Checked || this.rdbOutputCurrent.Checked;
            pnlExcel.Enabled = this.rdbOutputExcel.Checked;
            pnlCSV.Enabled = this.rdbOutputCSV.Checked;
            comboFolder.Enabled = this.rdbOutputNew.Checked;

            // File output hides the form/item choice and disables the form panels; btnOK_Click
            // then always asks FormCreateForm for the layout.
            if (this.rdbOutputExcel.Checked || this.rdbOutputCSV.Checked)
            {
                this.rdbSelectItem.Visible = false;
                this.rdbForm.Visible = false;
                pnlForm.Enabled = false;
            }
            else
            {
                this.rdbSelectItem.Visible = true;
                this.rdbForm.Visible = true;
                // Drawing output restores the panels according to the "use form" choice.
                pnlForm.Enabled = this.rdbForm.Checked;
            }
        }

        private void btnTableDivideSettings_Click(object sender, EventArgs e)
        {
            // The dialog's result is not read here; btnOK_Click reads the split values back
            // through UserIO when OK is pressed.
            FormTableDivideSettings dlg = new FormTableDivideSettings();
            dlg.InsertCurrentPage = rdbOutputCurrent.Checked;
            dlg.ShowDialog();
        }

        private TableDivideSettingInfo GetTableDivideSetting(SheetAttribute.Output type)
        {
            UserIO userInfo = new UserIO();
            TableDivideSettingInfo info = new TableDivideSettingInfo();
            // File output gets a default TableDivideSettingInfo, since splitting applies only to
            // drawing pages.
            if (type == SheetAttribute.Output.Excel || type == SheetAttribute.Output.Csv)
            {
                return info;
            }
            info.DivideTable = userInfo.GetFormTableDivideSettingsIntValue("tabPage1", 0) == 1;
            info.RowNumFix = userInfo.GetFormTableDivideSettingsIntValue("tabPage2", 0) == 1;
            // Inserting into the current page always divides into the same page, whatever tabPage3
            // holds.
            info.DivideToSame = type == SheetAttribute.Output.CurrentPage || userInfo.GetFormTableDivideSettingsIntValue("tabPage3", 1) == 1;
            info.PageNameSeq = userInfo.GetFormTableDivideSettingsIntValue("tabPage4", 0) == 1;
            // A stored 0 makes NumberSeq true, which enables StartNum and NumDigit; any other
            // value enables StartAlphabet instead.
            info.NumberSeq = userInfo.GetFormTableDivideSettingsIntValue("panelSequence", 0) == 0;
            // -1 marks a value that does not apply; e.g. DivideTable on with RowNumFix off gives
            // FixedRowCount -1.
            info.FixedRowCount = info.DivideTable && info.RowNumFix ? userInfo.GetFormTableDivideSettingsIntValue("numRowNumFix", 1) : -1;
            // Limiting tables per page needs new-page output with division, fixed row count and
            // same-page division all on.
            info.LimTableInPage = type != SheetAttribute.Output.CurrentPage
                && info.DivideTable && info.RowNumFix && info.DivideToSame
                && userInfo.GetFormTableDivideSettingsIntValue("checkBoxLimTableInPage", 0) == 1;
            info.NumLimTableInPage = info.LimTableInPage ? userInfo.GetFormTableDivideSettingsIntValue("numLimTableInPage", 1) : -1;
            // Example: new page output with DivideTable, RowNumFix and PageNameSeq on and
            // panelSequence 0 reads StartNum and NumDigit, while StartAlphabet becomes an empty
            // string.
            info.StartNum = type != SheetAttribute.Output.CurrentPage && info.DivideTable && info.RowNumFix && info.PageNameSeq && info.NumberSeq
                ? userInfo.GetFormTableDivideSettingsIntValue("numStartNum", 0) : -1;
            info.NumDigit = type != SheetAttribute.Output.CurrentPage && info.DivideTable && info.RowNumFix && info.PageNameSeq && info.NumberSeq
                ? userInfo.GetFormTableDivideSettingsIntValue("numNumDigit", 1) : -1;
            // An alphabetic sequence starts from "A" when nothing is stored.
            info.StartAlphabet = type != SheetAttribute.Output.CurrentPage && info.DivideTable && info.RowNumFix && info.PageNameSeq && !info.NumberSeq
                ? userInfo.GetFormTableDivideSettingsValue("textBoxAlphabet", "A") : "";
            return info;
        }
    }
}
