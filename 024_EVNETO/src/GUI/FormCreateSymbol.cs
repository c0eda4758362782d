/*
 * Dialog that lets the user classify a block being built as a symbol, choose which attributes it
 * carries, and then hand one of three requests back to the caller. Load reads one
 * attribute-definition table per SymbolKind from the manager database and the standard list from
 * the master database. Each time a kind radio button is checked, the attribute grid is rebuilt
 * from the matching table and overlaid with any attributes and extended data the constructor
 * received for an existing symbol. The insert buttons fill _insertAtts (and InsertXDatas for
 * attributes), set Result and close the form, so the caller reads Result, InsertAtts and
 * InsertXDatas after it returns.
 */
using Itjp.Ijcad.ApplicationServices;
using Itjp.Ijcad.DatabaseServices;
using Itjp.Ijcad.Geometry;
using EVNETO.Catalog;
using EVNETO.Common;
using EVNETO.Common.Attribute;
using EVNETO.Common.Interaction;
using EVNETO.Common.SQLite;
using EVNETO.PageObject;
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Message = EVNETO.Common.Interaction.Message;
using EVNETOApp = EVNETO.Common.EVNETOApp;

namespace EVNETO.GUI
{
    public partial class FormCreateSymbol : FormBase, IUseCheckboxAsCheckColumnHeader
    {
        /// <summary>
        /// Tells the caller which button closed the form; it stays None when the form is closed any
        /// other way, such as with the close button.
        /// </summary>
        public enum FormResult
        {
            /// <summary>
            /// Numbering starts at 1, so InsertAttribute is 2, InsertPoint 3 and InsertHole 4.
            /// </summary>
            None = 1,
            InsertAttribute,
            InsertPoint,
            InsertHole
        }

        //既に存在している属性情報
        private readonly Dictionary<string, AttributeField> _existAtts = new Dictionary<string, AttributeField>();
        //挿入された属性情報
        private Dictionary<string, AttributeField> _insertAtts = new Dictionary<string, AttributeField>();
        /// <summary>
        /// Read by the caller after Close; holds the attributes built by the insert button that
        /// closed the form, one per tag.
        /// </summary>
        public IEnumerable<AttributeField> InsertAtts
        {
            get { return _insertAtts.Values; }
        }
        /// <summary>
        /// Pairs each header checkbox with the grid column it toggles: chkAllInsert with the insert
        /// column and chkAllVis with the display column.
        /// </summary>
        public Dictionary<CheckBox, DataGridViewColumn> ColumnsMap
        {
            get; set;
        }
        /// <summary>
        /// Extended data of the symbol being edited, or null for a new symbol; when set, Load,
        /// rdbKind_CheckedChanged and InitAttributeTable restore the saved states from it.
        /// </summary>
        private readonly PageSymbolXDataIO _existXDatas;
        /// <summary>
        /// Filled by btnInsertAtt_Click with the chosen kind, category and per-kind flags.
        /// </summary>
        public PageSymbolXDataIO InsertXDatas = new PageSymbolXDataIO("2015071701");
        public FormResult Result = FormResult.None;

        #region フォーム表示データ
        /// <summary>
        /// One attribute-definition table per symbol kind, loaded once in Load; InitAttributeTable
        /// indexes it by the checked kind, and a kind whose query threw during Load has no entry.
        /// </summary>
        private readonly Dictionary<PageSymbolXDataIO.SymbolKind, DataTable> _symbolTable = new Dictionary<PageSymbolXDataIO.SymbolKind, DataTable>();
        /// <summary>
        /// Maps each kind radio button to its SymbolKind; GetCheckedSymbol filters it by parent
        /// panel and SetRadioCheck searches it by value.
        /// </summary>
        private Dictionary<RadioButton, PageSymbolXDataIO.SymbolKind> _symbolRadio;
        /// <summary>
        /// Drawing name without folder or extension, set in Load and used by
        /// cmbStandard_SelectedIndexChanged to guess the family.
        /// </summary>
        private string dwgFileName = "";

        #endregion

        /// <summary>
        /// Applied to the connection-point group only in Load, so it has to be set before the form
        /// is shown.
        /// </summary>
        public bool EnableConnectionPoint { get; set; } = true;

        #region コンストラクタ
        /// <summary>
        /// リソースの解放
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            // Designer components are released only on an explicit Dispose, not from a finalizer.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the controls only; the kind map, combo items, existing data and column map are
        /// prepared by the other constructor, which the handlers depend on.
        /// </summary>
        public FormCreateSymbol()
        {
            InitializeComponent();
            // The row template is read when rows are added, so its height is set before any row
            // exists: font height plus 10 pixels.
            gridAtt.RowTemplate.Height = Font.Height + 10;
        }
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="layers"></param>
        /// <param name="styles"></param>
        /// <param name="existAtts"></param>
        /// <param name="existXDatas"></param>
        public FormCreateSymbol(IList<string> layers, IList<string> styles, Dictionary<string, AttributeField> existAtts, PageSymbolXDataIO existXDatas)
        {
            InitializeComponent();
            gridAtt.RowTemplate.Height = Font.Height + 10;

            // Indexes 0 and 1 are the insert and display columns in the order the designer adds
            // them.
            ColumnsMap = new Dictionary<CheckBox, DataGridViewColumn>
            {
                {this.chkAllInsert, this.gridAtt.Columns[0] },
                {this.chkAllVis, this.gridAtt.Columns[1] },
            };


            //PageSymbolXDataIO.SymbolKindとラジオボタンのペア
            _symbolRadio = new Dictionary<RadioButton, PageSymbolXDataIO.SymbolKind>();
            // Each kind radio appears once here; buttons in pnlCircuit and pnlDevice are told
            // apart by parent in GetCheckedSymbol.
            _symbolRadio.Add(rdbCircuitOther, PageSymbolXDataIO.SymbolKind.Circuit);
            _symbolRadio.Add(rdbCoil, PageSymbolXDataIO.SymbolKind.Coil);
            _symbolRadio.Add(rdbSetten, PageSymbolXDataIO.SymbolKind.Setten);
            _symbolRadio.Add(rdbBraker, PageSymbolXDataIO.SymbolKind.MS);
            _symbolRadio.Add(rdbTanshi, PageSymbolXDataIO.SymbolKind.Tanshi);
            _symbolRadio.Add(radioButton3, PageSymbolXDataIO.SymbolKind.Connector);
            _symbolRadio.Add(rdbWatari, PageSymbolXDataIO.SymbolKind.Watari);
            _symbolRadio.Add(rdbTwist, PageSymbolXDataIO.SymbolKind.Twist);
            _symbolRadio.Add(rdbShield, PageSymbolXDataIO.SymbolKind.Shield);
            _symbolRadio.Add(rdbDeviceOther, PageSymbolXDataIO.SymbolKind.Device);
            _symbolRadio.Add(rdbDuct, PageSymbolXDataIO.SymbolKind.Duct);
            _symbolRadio.Add(rdbRail, PageSymbolXDataIO.SymbolKind.Rail);

            //レイヤ／スタイル選択セルの初期化
            foreach (string layer in layers)
            {
                // A combo cell can only hold a value listed in its column's Items, so the caller's
                // layers and styles are added up front; InitAttributeTable adds those of new
                // definitions later.
                ClmLayer.Items.Add(layer);
            }
            foreach (string style in styles)
            {
                ClmStyle.Items.Add(style);
            }

            // Replaces the empty default dictionary; every later lookup of existing attributes
            // uses the caller's dictionary.
            _existAtts = existAtts;
            _existXDatas = existXDatas;

            //ここからタブレット向けのためのUIレイアウト修正
            DataGridViewExtension.RescaleColumnsDPI(gridAtt, 0, 1);
            DataGridViewExtension.FillColumns(gridAtt, 0, 1);

            // Called after the column changes above so the header checkboxes are aligned against
            // the adjusted columns.
            UseCheckboxAsCheckColumnHeaderHelper.AlignCheckboxPosition(this, this.gridAtt, 8);
        }

        #endregion

        #region フォーム側実装
        //フォームロード
        private void FormSymbol_Load(object sender, EventArgs e)
        {
            // Order matters below: the symbol tables must be loaded before any kind radio is
            // checked, because each check runs rdbKind_CheckedChanged and InitAttributeTable, and
            // dwgFileName must be set before cmbStandard gets its data source, which can raise
            // cmbStandard_SelectedIndexChanged.
            try
            {
                //倍尺をDisableにしておく
                numScale1.Enabled = false;
                // No shown code re-enables these, so InitAttributeTable resets both scales to 1
                // after restoring them.
                numScale2.Enabled = false;

                //この図面の図面名を取得
                var acDoc = Itjp.Ijcad.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument;
                // Example: a drawing file ABC-123.dwg gives ABC-123, later matched against family
                // codes.
                dwgFileName = Path.GetFileNameWithoutExtension(acDoc.Database.Filename);

                //DBからシンボル一覧データを取得しておく
                //2020.12.12 一度読み込んだデータを保存するようにする
                using (DBConnection dbMgr = new DBConnection(EVNETOApp.SystemManager.Instance.ManagerDBPath, true))
                {
                    // The column named after each kind holds each attribute's classification for
                    // that kind.
                    foreach (PageSymbolXDataIO.SymbolKind kind in Enum.GetValues(typeof(PageSymbolXDataIO.SymbolKind)))
                    {
                        try
                        {
                            string column = kind.ToString();
                            // Kinds without their own column in M_Symbol fall back to the Device
                            // column, here and again in InitAttributeTable.
                            if (!dbMgr.ExistTableColumn("M_Symbol", column))
                            {
                                EVNETOApp.SystemManager.Instance.LOGGER.WarnFormat("M_Symbolに列 '{0}' が存在しません。Device列で代用します。", column);
                                column = PageSymbolXDataIO.SymbolKind.Device.ToString();
                            }
                            DataTable table = dbMgr.Execute(SQLCreater.Symbol(column));
                            // A kind whose query or Add throws is skipped by the catch below and
                            // has no entry.
                            this._symbolTable.Add(kind, table);
                        }
                        catch (Exception)
                        {
                            continue;
                        }
                    }
                }

                //カタログ規格一覧の取得
                using (DBConnection dbMgr = new DBConnection(EVNETOApp.SystemManager.Instance.MasterDBPath, true))
                {
                    // Binding the list selects its first row and can raise
                    // cmbStandard_SelectedIndexChanged, which fills both family combos.
                    this.cmbStandard.DataSource = dbMgr.Execute(SQLCreater.StandardList());
                }

                // A new symbol starts as a basic circuit symbol; checking it explicitly matters
                // because the designer leaves the hidden Shield button checked in pnlCircuit.
                if (this._existXDatas == null)
                {
                    rdbCircuitOther.Checked = true;
                }
                else
                {
                    //シンボル種別の取得
                    PageSymbolXDataIO.SymbolKind kind = PageSymbolXDataIO.SymbolKind.Circuit;
                    // TryParse also accepts numeric text that names no member, so IsDefined
                    // rejects such values; any failure falls back to a basic circuit symbol.
                    if(Enum.TryParse(this._existXDatas.GetCategory(),out kind) &&
                        Enum.IsDefined(typeof(PageSymbolXDataIO.SymbolKind),kind))
                    {
                        // Device, Duct and Rail buttons live in pnlDevice, so the device group is
                        // checked first and GetCheckedSymbol looks in that panel when
                        // SetRadioCheck raises the change event.
                        if (kind == PageSymbolXDataIO.SymbolKind.Device ||
                        kind == PageSymbolXDataIO.SymbolKind.Duct ||
                        kind == PageSymbolXDataIO.SymbolKind.Rail)
                        {
                            rdbDevice.Checked = true;
                            SetRadioCheck(kind);
                        }
                        else
                        {
                            rdbCircuit.Checked = true;
                            SetRadioCheck(kind);
                        }
                    }else
                    {
                        rdbCircuitOther.Checked = true;
                    }


                    // Setting Text on a drop-down list selects the matching family, and through
                    // cmbFamily_SelectedIndexChanged also writes it into the TAG and FAMILY rows.
                    if (!string.IsNullOrEmpty(this._existXDatas.GetFamily()))
                    {
                        this.cmbFamily.Text = this._existXDatas.GetFamily();
                    }

                }

                this.grpBoxPoint.Enabled = this.EnableConnectionPoint;
            }
            catch (Exception exe)
            {
                // A failure is only logged, so the form still opens, possibly with an empty grid
                // or standard list.
                EVNETOApp.SystemManager.Instance.LOGGER.Error(exe);
            }
        }

        //属性テーブルの初期化
        private void InitAttributeTable()
        {
            // The grid is rebuilt from scratch on every kind change, so edits made under the
            // previous kind are lost.
            gridAtt.Rows.Clear();

            PageSymbolXDataIO.SymbolKind kind = GetCheckedSymbol();

            // Indexed directly, so Load must have stored a table for this kind.
            DataTable table = _symbolTable[kind];

            // Adds one grid row and returns its index; isInsert is 2 for System, 1 for OptionCheck
            // and 0 for Option rows and decides the initial insert check.
            var addRow = new Func<DataRow, int, int>((sym, isInsert) =>
            {
                // When editing, a definition already on the symbol keeps its saved display flag,
                // prompt, value, layer and style with insert checked; other definitions start
                // checked only if they are System rows.
                if (_existAtts.Count > 0)
                {
                    AttributeField existAtt;
                    // Existing attributes are keyed by upper-case tag, matching the upper-casing
                    // of definition tags.
                    if (_existAtts.TryGetValue(sym["Tag"].ToString().ToUpper(), out existAtt))
                    {
                        return gridAtt.Rows.Add(true, existAtt.IsDisplay, existAtt.Tag, existAtt.Prompt, existAtt.TextString, existAtt.Layer, existAtt.TextStyle);
                    }
                    else
                    {
                        //追加した属性をコンボボックスに反映させる
                        if (!ClmLayer.Items.Contains(sym["Layer"]))
                            ClmLayer.Items.Add(sym["Layer"]);
                        if (!ClmStyle.Items.Contains(sym["Style"]))
                            ClmStyle.Items.Add(sym["Style"]);

                        // Definitions without saved data start with display unchecked and an empty
                        // value.
                        return gridAtt.Rows.Add(isInsert == 2, false, sym["Tag"].ToString().ToUpper(), sym["Prompt"].ToString(), "", sym["Layer"].ToString(), sym["Style"].ToString());
                    }
                }
                else
                {
                    //追加した属性をコンボボックスに反映させる
                    if (!ClmLayer.Items.Contains(sym["Layer"]))
                        ClmLayer.Items.Add(sym["Layer"]);
                    if (!ClmStyle.Items.Contains(sym["Style"]))
                        ClmStyle.Items.Add(sym["Style"]);

                    // For a new symbol, System and OptionCheck rows start with insert checked and
                    // Option rows unchecked.
                    return gridAtt.Rows.Add(isInsert != 0, false, sym["Tag"].ToString().ToUpper(), sym["Prompt"].ToString(), "", sym["Layer"].ToString(), sym["Style"].ToString());
                }
            });


            foreach (DataRow sym in table.Rows)
            {
                // Rows whose classification is anything other than the three cases, including
                // empty, are not shown.
                switch (sym[table.Columns.Contains(kind.ToString()) ? kind.ToString() : PageSymbolXDataIO.SymbolKind.Device.ToString()].ToString())
                {
                    case "System":
                        // System attributes are always inserted: the insert cell is locked and
                        // grayed, and chkAllInsert_CheckedChanged skips it.
                        int added = addRow(sym, 2);
                        gridAtt[ClmInsert.Name, added].ReadOnly = true;
                        gridAtt[ClmInsert.Name, added].Style.BackColor = Color.Gray;
                        break;

                    case "OptionCheck":
                        addRow(sym, 1);
                        break;

                    case "Option":
                        addRow(sym, 0);
                        break;
                }
            }

            // For a new symbol the checkbox defaults set by rdbKind_CheckedChanged are kept.
            if (this._existXDatas == null)
            {
                return;
            }

            //～図面種別～
            this.chkIsPrimary.Checked = this._existXDatas.GetSymbolGroupType() == SymbolGroupType.Primary;
            this.chkIsParent.Checked = this._existXDatas.IsParent();
            this.chkCanSwitch.Checked = this._existXDatas.IsPrimaryConfigurable();

            //～線番引き継ぎ～
            this.chkSenbanKeisho.Checked = this._existXDatas.GetAppName() == typeof(CircuitWireSymbol).Name;

            //基本尺度
            this.numScale1.Value = this._existXDatas.GetScaleNumerator();
            // Both values must lie in the designer range of 1 to 1000, since a NumericUpDown
            // throws when assigned a value outside Minimum to Maximum.
            this.numScale2.Value = this._existXDatas.GetScaleDenominator();

            //接点の種類
            this.rdbBSetten.Checked =
                this._existXDatas.GetContact() == ContactType.SB_NC ||
                this._existXDatas.GetContact() == ContactType.XB_XNC;

            // rdbBSetten is checked for SB_NC and XB_XNC and chkIsHojo for XA_XNO and XB_XNC, the
            // inverse of the mapping in btnInsertAtt_Click.
            this.chkIsHojo.Checked =
                this._existXDatas.GetContact() == ContactType.XA_XNO ||
                this._existXDatas.GetContact() == ContactType.XB_XNC;

            //渡線の種類
            this.rdbDesc.Checked = !this._existXDatas.IsDeparture();

            // Load disables both scale boxes, so the scale just restored is replaced by 1 here.
            if (!numScale1.Enabled)
            {
                numScale1.Value = (decimal)1.0;
            }
            if (!numScale2.Enabled)
            {
                numScale2.Value = (decimal)1.0;
            }
        }

        //チェックされているシンボリックラジオボタンを返す
        private PageSymbolXDataIO.SymbolKind GetCheckedSymbol()
        {
            // Only the panel of the checked group is searched, since each panel keeps its own
            // checked button; with rdbDevice and rdbDuct checked, Duct is returned even though a
            // pnlCircuit button is checked too.
            System.Windows.Forms.Control parent = rdbCircuit.Checked ? pnlCircuit : pnlDevice;

            foreach (KeyValuePair<RadioButton, PageSymbolXDataIO.SymbolKind> kv in _symbolRadio.Where(kv => kv.Key.Parent == parent))
            {
                if (kv.Key.Checked)
                    return kv.Value;
            }
            // Reached when no button in the chosen panel is checked.
            return PageSymbolXDataIO.SymbolKind.Circuit;
        }

        //カタログを開くボタン
        private void btnCatalog_Click(object sender, EventArgs e)
        {
            // Opens the catalog for the current standard in selection mode, seeded with the values
            // in the MAKER and FAMILY rows.
            using (FormCatalog frmCatalog = new FormCatalog(this.cmbStandard.Text))
            {
                frmCatalog.IsSelectMode = true;
                foreach (DataGridViewRow row in this.gridAtt.Rows)
                {
                    if (GetCell(row, ClmTag.Name).Equals("MAKER"))
                    {
                        frmCatalog.InitialMaker = GetCell(row, ClmTextString.Name);
                    }
                    if (GetCell(row, ClmTag.Name).Equals("FAMILY"))
                    {
                        frmCatalog.InitialFamily = GetCell(row, ClmTextString.Name);
                    }
                }

                // Values are copied only when the user confirms and a record was picked;
                // cancelling leaves the grid untouched.
                if (frmCatalog.ShowDialog(this) == DialogResult.OK)
                {
                    if (frmCatalog.SelectedCatalogRecord != null)
                    {
                        var CataAttList = frmCatalog.SelectedCatalogRecord.AttributeList();
                        foreach (DataGridViewRow tableRow in gridAtt.Rows)
                        {
                            string tag = GetCell(tableRow, ClmTag.Name);
                            foreach (KeyValuePair<string, string> pair in CataAttList)
                            {
                                string key = pair.Key;

                                // Keys such as UserDef3 become USERDEF03 so they match the
                                // two-digit tags; UserDef12 becomes USERDEF12, and a non-numeric
                                // suffix leaves the key as it is.
                                if (key.StartsWith("UserDef", StringComparison.OrdinalIgnoreCase) &&
                                    int.TryParse(key.Substring("UserDef".Length),out var userDefIndex))
                                {
                                    key = string.Format("{0}{1:D2}", "USERDEF", userDefIndex);
                                }


                                // Case-insensitive match of key and row tag; a tag without a
                                // matching key keeps its current value.
                                if (string.Compare(key, tag, true) == 0)
                                {
                                    SetCell(tableRow, ClmTextString.Name, pair.Value);
                                }
                            }
                        }
                    }
                }
            }
            return;
        }

        //種別のラジオボタンの値変化イベント
        private void rdbKind_CheckedChanged(object sender, EventArgs e)
        {
            // Raised for both the button being checked and the one being unchecked, so one switch
            // can run this twice; each run reads only the current checked state, so both build the
            // same grid.
            pnlCircuit.Enabled = rdbCircuit.Checked;
            pnlDevice.Enabled = rdbDevice.Checked;

            PageSymbolXDataIO.SymbolKind symbolKind = GetCheckedSymbol();

            //回路シンボル
            switch (symbolKind)
            {
                // Unchecking primary here raises chkIsPrimary_CheckedChanged, which re-enables the
                // parent box.
                case PageSymbolXDataIO.SymbolKind.Circuit:
                    this.chkIsPrimary.Checked = false;
                    this.chkIsPrimary.Visible = true;
                    this.chkIsParent.Visible = true;
                    this.chkCanSwitch.Visible = true;
                    break;
                // A coil is always primary, so the box is checked and hidden; its handler then
                // checks and locks the parent box.
                case PageSymbolXDataIO.SymbolKind.Coil:
                    this.chkIsPrimary.Checked = true;
                    this.chkIsPrimary.Visible = false;
                    this.chkIsParent.Visible = false;
                    this.chkCanSwitch.Visible = true;
                    break;
                default:
                    this.chkIsPrimary.Checked = false;
                    this.chkIsPrimary.Visible = false;
                    this.chkIsParent.Visible = false;
                    this.chkCanSwitch.Visible = false;
                    break;
            }

            switch (symbolKind)
            {
                // These kinds always relay the wire number, so the option is forced on and hidden.
                case PageSymbolXDataIO.SymbolKind.Watari:
                case PageSymbolXDataIO.SymbolKind.Twist:
                case PageSymbolXDataIO.SymbolKind.Shield:
                    this.chkSenbanKeisho.Checked = true;
                    this.chkSenbanKeisho.Visible = false;
                    break;
                case PageSymbolXDataIO.SymbolKind.Circuit:
                case PageSymbolXDataIO.SymbolKind.Tanshi:
                case PageSymbolXDataIO.SymbolKind.Connector:
                    this.chkSenbanKeisho.Checked = false;
                    this.chkSenbanKeisho.Visible = true;
                    break;
                default:
                    this.chkSenbanKeisho.Checked = false;
                    this.chkSenbanKeisho.Visible = false;
                    break;
            }

            switch (symbolKind)
            {
                case PageSymbolXDataIO.SymbolKind.Setten:
                    this.chkIsHojo.Checked = false;
                    this.chkIsHojo.Visible = true;
                    break;
                default:
                    this.chkIsHojo.Checked = false;
                    this.chkIsHojo.Visible = false;
                    break;
            }

            switch (symbolKind)
            {
                // Duct and Rail symbols have no catalog link.
                case PageSymbolXDataIO.SymbolKind.Duct:
                case PageSymbolXDataIO.SymbolKind.Rail:
                    btnCatalog.Enabled = false;
                    btnCatalog.Visible = false;
                    break;
                default:
                    btnCatalog.Enabled = true;
                    btnCatalog.Visible = true;
                    break;
            }

            
            // The scale group shows for every device kind; the contact and watari groups share one
            // location and show only for their own kind.
            this.gBoxScale.Visible = rdbDevice.Checked;
            this.gBoxSetten.Visible = symbolKind == PageSymbolXDataIO.SymbolKind.Setten;
            this.gBoxWatari.Visible = symbolKind == PageSymbolXDataIO.SymbolKind.Watari;

            // For an existing symbol the saved departure, primary and wire-number flags override
            // the defaults chosen above; chkIsPrimary takes the saved parent flag.
            if (this._existXDatas != null)
            {
                //どこから～どこへ
                this.rdbSrc.Checked = this._existXDatas.IsDeparture();
                this.chkIsPrimary.Checked = this._existXDatas.IsParent();
                this.chkSenbanKeisho.Checked = this._existXDatas.GetAppName() == typeof(CircuitWireSymbol).Name;

            }
            // Rebuilding last lets InitAttributeTable reapply the saved states after the defaults
            // above.
            InitAttributeTable();
        }

        //カタログ規格セレクタが変更する
        private void cmbStandard_SelectedIndexChanged(object sender, EventArgs e)
        {
            using (DBConnection dbMgr = new DBConnection(EVNETOApp.SystemManager.Instance.MasterDBPath, true))
            {
                DataTable table = dbMgr.Execute(SQLCreater.CatalogFamilyList(this.cmbStandard.Text));

                // A blank row at index 0 gives both family combos an empty choice.
                DataRow sampleRow = table.NewRow();
                sampleRow["Family"] = "";
                sampleRow["FamilyName"] = "";
                table.Rows.InsertAt(sampleRow, 0);

                // Both combos share one table, so their item indexes correspond one to one, which
                // the two family handlers rely on when copying SelectedIndex.
                this.cmbFamily.DataSource = table;
                this.cmbFamilyName.DataSource = table;

                // Picks the longest family code contained in the drawing name: with name ABC-123X
                // and families ABC and ABC-123, ABC matches at length 3, then ABC-123 at 7 and
                // wins. The blank row matches every name, but length 0 never beats 0, so no match
                // leaves the empty family.
                int maxMatchCount = 0;
                string selectedFamily = "";
                foreach (DataRow r in table.Rows)
                {
                    string targetFamily = r["Family"].ToString();

                    if (dwgFileName.Contains(targetFamily) && (maxMatchCount < targetFamily.Length))
                    {
                        maxMatchCount = targetFamily.Length;
                        selectedFamily = targetFamily;
                    }
                }
                // Selecting by text raises cmbFamily_SelectedIndexChanged when the index changes,
                // filling the TAG and FAMILY rows.
                cmbFamily.Text = selectedFamily;
            }
        }

        //カタログファミリーセレクタが変更する
        private void cmbFamily_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Guards the moment before cmbFamilyName is bound, when copying the index would be out
            // of range.
            if (cmbFamilyName.Items.Count == 0)
                return;

            //プルダウンのIndexをリンクさせる
            cmbFamilyName.SelectedIndex = cmbFamily.SelectedIndex;

            //属性のファミリーを自動で変更する
            foreach (DataGridViewRow row in gridAtt.Rows)
            {
                // Both the TAG and FAMILY rows receive the family code; picking the blank row
                // clears them.
                if (GetCell(row, ClmTag.Name).Equals("TAG") || GetCell(row, ClmTag.Name).Equals("FAMILY"))
                {
                    SetCell(row, ClmTextString.Name, this.cmbFamily.Text);
                }
            }
        }

        //カタログファミリー名セレクタが変更する
        private void cmbFamilyName_SelectedIndexChanged(object sender, EventArgs e)
        {
            //プルダウンのIndexをリンクさせる
            cmbFamily.SelectedIndex = cmbFamilyName.SelectedIndex;
        }

        //テーブル操作
        private void gridAtt_CellEnter(object sender, DataGridViewCellEventArgs e)
        {
            //テーブルに入っただけでプルダウンを展開するようにします
            if (gridAtt.Columns[e.ColumnIndex] is DataGridViewComboBoxColumn)
            {
                //F4を送信
                SendKeys.Send("{F4}");
            }
        }

        /// <summary>
        /// Commits a checkbox click at once so CellValueChanged fires immediately instead of when
        /// the cell loses focus; the insert and display rule below depends on this.
        /// </summary>
        private void gridAtt_CurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
            if(this.gridAtt.IsCurrentCellDirty)
            {
                this.gridAtt.CommitEdit(DataGridViewDataErrorContexts.Commit);
            }
        }

        //テーブルの値変化イベント
        private void gridAtt_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            // Header cells report index -1 and are ignored.
            if (e.RowIndex < 0 || e.ColumnIndex < 0)
                return;

            try
            {
                DataGridViewRow row = gridAtt.Rows[e.RowIndex];

                // Indexes 0 and 1 assume the designer column order. The rule kept is that a
                // displayed attribute is always inserted; each SetCell re-raises this handler for
                // the other column, and that pass finds the rule already met and stops.
                switch (e.ColumnIndex)
                {
                    case 0://挿入属性
                        if (!IsCheckOn(row, ClmInsert.Name))
                        {
                            SetCell(row, ClmVisible.Name, false);
                        }
                        break;
                    case 1://表示属性
                        if (IsCheckOn(row, ClmVisible.Name))
                        {
                            SetCell(row, ClmInsert.Name, true);
                        }
                        break;
                }

            }
            catch (Exception exe)
            {
                Message.Error(exe);
            }
        }
        #endregion

        #region ボタン操作
        //属性挿入ボタン
        private void btnInsertAtt_Click(object sender, EventArgs e)
        {
            try
            {
                // Every row goes into _insertAtts, checked or not; IsInsert records the choice.
                foreach (DataGridViewRow tableRow in gridAtt.Rows)
                {
                    // New attributes default to top-center justification; an existing one with the
                    // same tag is used instead, so its settings not copied from the grid carry
                    // over.
                    AttributeField tag = new AttributeField
                    {
                        Tag = GetCell(tableRow, ClmTag.Name).ToUpper(),
                        Justify = AttachmentPoint.TopCenter
                    };

                    if (_existAtts.ContainsKey(tag.Tag))
                    {
                        tag = _existAtts[tag.Tag];
                    }
                    tag.IsInsert = IsCheckOn(tableRow, ClmInsert.Name);
                    tag.IsDisplay = IsCheckOn(tableRow, ClmVisible.Name);
                    tag.Prompt = GetCell(tableRow, ClmPrompt.Name);
                    tag.TextString = GetCell(tableRow, ClmTextString.Name);
                    tag.Layer = GetCell(tableRow, ClmLayer.Name);
                    tag.TextStyle = GetCell(tableRow, ClmStyle.Name);
                    // Keyed by tag, so a later row with the same tag overwrites an earlier one.
                    _insertAtts[tag.Tag] = tag;
                }

                //「基本情報（PageSymbolInfo)」生成用情報取得
                //***************************************

                //「シンボル種別」を取得
                PageSymbolXDataIO.SymbolKind kind = GetCheckedSymbol();

                // Each kind sets its own subset of flags; flags a kind does not set keep whatever
                // InsertXDatas already holds.
                switch (kind)
                {
                    // Only basic circuit symbols take primary, parent and switchable from the
                    // checkboxes; wire-number relaying selects CircuitWireSymbol instead of
                    // CircuitSymbol.
                    case PageSymbolXDataIO.SymbolKind.Circuit:
                        this.InsertXDatas.SetAppName(chkSenbanKeisho.Checked ? typeof(CircuitWireSymbol) : typeof(CircuitSymbol));
                        this.InsertXDatas.SetSymbolGroupType(chkIsPrimary.Checked ? SymbolGroupType.Primary : SymbolGroupType.Normal);
                        this.InsertXDatas.SetParent(chkIsParent.Checked);
                        this.InsertXDatas.SetPrimaryConfigurable(chkCanSwitch.Checked);
                        break;
                    // Coil settings are fixed regardless of the hidden checkboxes.
                    case PageSymbolXDataIO.SymbolKind.Coil:
                        this.InsertXDatas.SetAppName(typeof(CircuitSymbol));
                        this.InsertXDatas.SetSymbolGroupType(SymbolGroupType.Primary);
                        this.InsertXDatas.SetParent(true);
                        this.InsertXDatas.SetPrimaryConfigurable(true);
                        this.InsertXDatas.SetTableHandle("");
                        break;
                    case PageSymbolXDataIO.SymbolKind.Setten:
                        this.InsertXDatas.SetAppName(typeof(CircuitSymbol));
                        this.InsertXDatas.SetSymbolGroupType(SymbolGroupType.Normal);
                        this.InsertXDatas.SetParent(false);

                        // GetCheck returning 0 for the contact group picks the A form, anything
                        // else the B form; the auxiliary box picks the X pair over the S pair.
                        if (this.chkIsHojo.Checked)
                        {
                            this.InsertXDatas.SetContact(GetCheck(gBoxSetten) == 0 ? ContactType.XA_XNO : ContactType.XB_XNC);
                        }
                        else
                        {
                            this.InsertXDatas.SetContact(GetCheck(gBoxSetten) == 0 ? ContactType.SA_NO : ContactType.SB_NC);
                        }
                        break;
                    case PageSymbolXDataIO.SymbolKind.MS:
                        this.InsertXDatas.SetAppName(typeof(CircuitSymbol));
                        this.InsertXDatas.SetSymbolGroupType(SymbolGroupType.Normal);
                        this.InsertXDatas.SetParent(true);
                        this.InsertXDatas.SetTableHandle("");

                        break;
                    // Tanshi and Connector differ only in the terminal flag.
                    case PageSymbolXDataIO.SymbolKind.Tanshi:
                        this.InsertXDatas.SetAppName(chkSenbanKeisho.Checked ? typeof(CircuitWireSymbol) : typeof(CircuitSymbol));
                        this.InsertXDatas.SetSymbolGroupType(SymbolGroupType.Group);
                        this.InsertXDatas.SetTerminal(true);
                        this.InsertXDatas.SetWireNoSymbolHandle("");
                        break;
                    case PageSymbolXDataIO.SymbolKind.Connector:
                        this.InsertXDatas.SetAppName(chkSenbanKeisho.Checked ? typeof(CircuitWireSymbol) : typeof(CircuitSymbol));
                        this.InsertXDatas.SetSymbolGroupType(SymbolGroupType.Group);
                        this.InsertXDatas.SetTerminal(false);
                        this.InsertXDatas.SetWireNoSymbolHandle("");
                        break;
                    case PageSymbolXDataIO.SymbolKind.Watari:
                        this.InsertXDatas.SetAppName(typeof(WatariSymbol));
                        this.InsertXDatas.SetSymbolGroupType(SymbolGroupType.Normal);
                        // The departure flag follows rdbSrc, so checking rdbDesc stores false.
                        this.InsertXDatas.SetDeparture(rdbSrc.Checked);
                        this.InsertXDatas.SetWireNoSymbolHandle("");
                        break;
                    case PageSymbolXDataIO.SymbolKind.Twist:
                        this.InsertXDatas.SetAppName(typeof(SimpleTwistSymbol));
                        this.InsertXDatas.SetSymbolGroupType(SymbolGroupType.Normal);
                        break;
                    case PageSymbolXDataIO.SymbolKind.Shield:
                        this.InsertXDatas.SetAppName(typeof(StretchCircuitSymbol));
                        this.InsertXDatas.SetSymbolGroupType(SymbolGroupType.Normal);
                        break;
                    case PageSymbolXDataIO.SymbolKind.Device:
                        this.InsertXDatas.SetAppName(typeof(DeviceSymbol));
                        this.InsertXDatas.SetSymbolGroupType(SymbolGroupType.Device);
                        // Scales are stored as an integer numerator and denominator; the designer
                        // minimum of 1 keeps the denominator from being zero.
                        this.InsertXDatas.SetScaleNumerator(decimal.ToInt32(numScale1.Value));
                        this.InsertXDatas.SetScaleDenominator(decimal.ToInt32(numScale2.Value));
                        break;
                    case PageSymbolXDataIO.SymbolKind.Duct:
                        this.InsertXDatas.SetAppName(typeof(DuctDeviceSymbol));
                        this.InsertXDatas.SetSymbolGroupType(SymbolGroupType.Device);
                        this.InsertXDatas.SetScaleNumerator(decimal.ToInt32(numScale1.Value));
                        this.InsertXDatas.SetScaleDenominator(decimal.ToInt32(numScale2.Value));
                        break;
                    case PageSymbolXDataIO.SymbolKind.Rail:
                        this.InsertXDatas.SetAppName(typeof(RailDeviceSymbol));
                        this.InsertXDatas.SetSymbolGroupType(SymbolGroupType.Device);
                        this.InsertXDatas.SetScaleNumerator(decimal.ToInt32(numScale1.Value));
                        this.InsertXDatas.SetScaleDenominator(decimal.ToInt32(numScale2.Value));
                        break;
                }

                // The kind's enum name is stored, which Load parses back with Enum.TryParse when
                // the symbol is edited again.
                this.InsertXDatas.SetCategory(kind.ToString());
                // Result is set before Close so the caller sees which action was requested.
                Result = FormResult.InsertAttribute;
                Close();
            }
            catch (Exception exe)
            {
                Message.Error(exe);
            }
        }

        //記号挿入ボタン
        private void btnInsertPnt_Click(object sender, EventArgs e)
        {
            try
            {
                // Directions are processed in the fixed order left, right, top, bottom, whatever
                // order they were clicked in.
                List<CheckBox> checkedDirects = new List<CheckBox>();
                if (chkLeft.Checked)
                    checkedDirects.Add(chkLeft);
                if (chkRight.Checked)
                    checkedDirects.Add(chkRight);
                if (chkTop.Checked)
                    checkedDirects.Add(chkTop);
                if (chkBottom.Checked)
                    checkedDirects.Add(chkBottom);

                // One counter runs across all directions: two points each on left and right give
                // 01 and 02 on the left and 03 and 04 on the right.
                int counter = 1;//通し番目

                foreach (CheckBox direct in checkedDirects)//配置方向単位
                {
                    // i advances only after points are added, so a number already used by an
                    // existing TERMINAL attribute is skipped without using up the count; count 2
                    // with TERMINAL01 existing yields 02 and 03.
                    for (int i = 0; i < (int)numPntCount.Value;)//ポイント単位
                    {
                        string suffix = string.Format("{0:00}", counter);//通し番号
                        counter++;

                        if (_existAtts.ContainsKey("TERMINAL" + suffix))//TERMINALの情報が既に定義されているならスキップ
                        {
                            continue;
                        }

                        // Builds or reuses one attribute for the current number: key is the tag
                        // base, suf the tag suffix, promptSuf the prompt suffix and height the
                        // text height.
                        Action<string, string, string, string, double> toAdd = (prompt, key, suf, promptSuf, height) =>
                          {
                              AttributeField att = new AttributeField();

                              double xOffset = 0.5;
                              double yOffset = 1;

                              // Left puts terminal texts at x -0.5 right-aligned, top moves both
                              // texts to y -1, and right and bottom keep x 0.5 and y 1.
                              switch (direct.Tag.ToString())
                              {
                                  case "L":
                                      if (key == "POINT")
                                      {
                                          att.Justify = AttachmentPoint.BottomLeft;
                                      }
                                      else
                                      {
                                          att.Justify = AttachmentPoint.TopRight;
                                          xOffset = -0.5;
                                      }
                                      break;
                                  case "T":
                                      att.Justify = AttachmentPoint.BottomLeft;
                                      yOffset = -1;
                                      break;
                                  default:
                                      att.Justify = (key == "POINT") ? AttachmentPoint.BottomLeft : AttachmentPoint.TopLeft;
                                      break;
                              }

                              // Connection points sit at x 0 and take only the vertical offset.
                              att.Position = key == "POINT" ? new Point3d(0, yOffset, 0) : new Point3d(xOffset, yOffset, 0);

                              // An attribute already on the block keeps its own justification and
                              // position; only the fields below are overwritten.
                              if (_existAtts.ContainsKey(key + suffix + suf))//既存の場合は既存の配置情報を流用
                              {
                                  att = _existAtts[key + suffix + suf];
                              }
                              att.IsInsert = true;
                              att.IsDisplay = true;
                              // Example: left side, number 01 gives POINT01L and TERMINAL01, plus
                              // TERMINAL01ADDR and TERMINAL01DESC with chkTanshi, each on layer
                              // ATT_ plus its key.
                              att.Tag = key + suffix + suf;
                              att.Prompt = prompt + suffix + promptSuf;
                              att.Layer = "ATT_" + key;
                              att.Height = height;

                              _insertAtts[att.Tag] = att;
                          };

                        toAdd("接続ポイント", "POINT", direct.Tag.ToString(), direct.Tag.ToString(), 0.5);//接続ポイント
                        toAdd("端子番号", "TERMINAL", "", "", 1.5);//端子番号
                        if (chkTanshi.Checked)
                        {
                            toAdd("端子アドレス", "TERMINAL", "ADDR", "", 0.5);//端子アドレス
                            toAdd("端子説明", "TERMINAL", "DESC", "", 0.5);//端子説明
                        }
                        i++;
                    }
                }

                // Nothing is added when no direction is checked; this is reported and the form
                // stays open.
                if (_insertAtts.Count == 0)
                {
                    Message.Error("一つ以上チェックONにしてください");
                    return;
                }

                Result = FormResult.InsertPoint;
                Close();
            }
            catch (Exception exe)
            {
                Message.Error(exe);
            }
        }

        //取付穴挿入ボタン
        private void btnInsertHole_Click(object sender, EventArgs e)
        {
            // Closes with InsertHole and adds no attributes.
            Result = FormResult.InsertHole;
            Close();
        }

        #endregion

        //プライマリーチェック変更
        private void chkIsPrimary_CheckedChanged(object sender, EventArgs e)
        {
            // A primary symbol is always a parent, so the parent box is checked and locked;
            // clearing primary unlocks it but leaves its check as it was.
            if (chkIsPrimary.Checked)
            {
                chkIsParent.Checked = true;
                chkIsParent.Enabled = false;
            }
            else
            {
                chkIsParent.Enabled = true;
            }
        }

        //ラジオボタンの状態処理
        private void SetRadioCheck(PageSymbolXDataIO.SymbolKind kind)
        {
            //該当するラジオボタンのみチェック状態にする
            foreach (KeyValuePair<RadioButton, PageSymbolXDataIO.SymbolKind> kv in _symbolRadio)
            {
                // Checking a radio unchecks its siblings in the same panel and raises
                // rdbKind_CheckedChanged, which rebuilds the grid.
                if (kv.Value == kind)
                    kv.Key.Checked = true;
            }
        }

        //全選択変更したら挿入変更する
        private void chkAllInsert_CheckedChanged(object sender, EventArgs e)
        {
            // ReadOnly only blocks user edits, so the locked System rows are skipped here.
            foreach (DataGridViewRow tableRow in gridAtt.Rows)
            {
                if (tableRow.Cells[ClmInsert.Name].ReadOnly)
                    continue;
                SetCell(tableRow, ClmInsert.Name, chkAllInsert.Checked);
            }
            // Clearing all inserts also clears all display checks through
            // chkAllVis_CheckStateChanged.
            if (!chkAllInsert.Checked)
                chkAllVis.Checked = chkAllInsert.Checked;
        }

        //全表変更したら表示変更する
        private void chkAllVis_CheckStateChanged(object sender, EventArgs e)
        {
            // System rows are included; each change passes through gridAtt_CellValueChanged, which
            // checks insert on rows made visible.
            foreach (DataGridViewRow tableRow in gridAtt.Rows)
            {
                SetCell(tableRow, ClmVisible.Name, chkAllVis.Checked);
            }
            // Checking all display also checks the insert header; no loop follows because
            // chkAllInsert_CheckedChanged writes to chkAllVis only when clearing.
            if (chkAllVis.Checked)
                chkAllInsert.Checked = chkAllVis.Checked;
        }

    }
}
