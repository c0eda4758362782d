/*
 * Shows the symbols returned for a chosen symbol in a grid and moves the drawing view to whichever
 * row the user picks. The form holds only the layout and the jump logic. An IXrefBaseControl
 * passed to the constructor adds the grid's columns and rows in FormLoad, so it must add columns
 * named "columnHandle" and "columnPageNodeId", which the jump code reads back by name.
 * XrefSymbolControl queries the work DB by the target's Tag and shows panelSymbol;
 * XrefWatariControl queries by SignalCode and shows panelWatari, and both build page and address
 * text through XrefCommon.GetAddress. A file-local helper places CheckBox controls over grid
 * column headers.
 */
using EVNETO.Common;
using EVNETO.Common.EVNETOApp;
using EVNETO.Common.Interaction;
using EVNETO.Common.Page;
using EVNETO.Common.SQLite;
using EVNETO.Common.Utility;
using EVNETO.PageObject;
using EVNETO.ProjectObject;
using Microsoft.VisualBasic;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;
using EVNETOApp = EVNETO.Common.EVNETOApp;

namespace EVNETO.GUI {
	public class FormXRef : FormBase {
        /// <summary>
        /// Set only by the two-argument constructor; it decides which columns exist and which panel
        /// is visible.
        /// </summary>
        private IXrefBaseControl xrefCtrl;
        private System.ComponentModel.IContainer components;
        private Label label1;
        private Label label2;
        private Label label3;
        private System.Windows.Forms.TextBox txtTag;
        private System.Windows.Forms.TextBox txtMaker;
        private System.Windows.Forms.TextBox txtCatalog;
        private System.Windows.Forms.TextBox txtWatari;
        private Label label4;
        public DataGridView gridXref;
        public Panel panelSymbol;
        public Panel panelWatari;
        private Button btnJump;
        private Button btnCancel;

        /// <summary>
        /// Builds the controls only, so the grid has no columns until some controller runs FormLoad
        /// on this form.
        /// </summary>
        public FormXRef() {
            this.InitializeComponent();
        }
        public FormXRef(IXrefBaseControl ctrl, PageSymbol target)
        {
            // Must run before FormLoad, which writes into gridXref and the panels created here.
            this.InitializeComponent();
            this.xrefCtrl = ctrl;
            this.xrefCtrl.FormLoad(this , target);
        }

        private void btnJump_Click(object sender, EventArgs e)
        {
            // MultiSelect is false and selection is by full row, so at most one row is selected;
            // with none selected the click does nothing.
            if (gridXref.SelectedRows.Count == 0)
            {
                return;
            }
            var rowIndex = gridXref.SelectedRows[0].Index;   
            string handle = getColumnValue(rowIndex, "columnHandle");
            string pageNodeIdStr = getColumnValue(rowIndex, "columnPageNodeId");
            this.JumpSymbol(handle, pageNodeIdStr);
        }

        private void gridXref_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // A double-click on the column header gives RowIndex -1, which has no data row to
            // read.
            if (e.RowIndex < 0)
            {
                return;
            }
            string handle = this.getColumnValue(e.RowIndex, "columnHandle");
            string pageNodeIdStr = this.getColumnValue(e.RowIndex, "columnPageNodeId");

            this.JumpSymbol(handle, pageNodeIdStr);
        }

        /// <summary>
        /// Both a page node id that is not an integer (such as the "" returned for an empty cell)
        /// and a false result from FocusPageSymbol end in the same error log entry; nothing is
        /// shown to the user.
        /// </summary>
        private void JumpSymbol(string handle , string pageNodeIdStr)
        {
            bool success = false;

            int pageNodeId = -1;
            if (int.TryParse(pageNodeIdStr, out pageNodeId))
            {
                // PageGenerationのシンボル拡大表示に使っているFocusSymbolを呼び出す
                var tool = new CrossPageTools();
                success = tool.FocusPageSymbol(pageNodeId, handle);
            }

            if (!success)
            {
                EVNETOApp.SystemManager.Instance.LOGGER.ErrorFormat(
                    "選択されたシンボルの拡大表示に失敗: pageNodeId={0}, handle={1}",
                    pageNodeIdStr,
                    handle
                );
            }
        }

        /// <summary>
        /// Finds the column by its Name, so it works whatever order the controller added the
        /// columns in; a null cell value becomes "".
        /// </summary>
        private string getColumnValue(int rowIndex, string columnName)
        {
            var columnIndex = gridXref.Columns[columnName].Index;
            var cellValue = gridXref.Rows[rowIndex].Cells[columnIndex].Value;

            if (cellValue == null)
            {
                return "";
            }
            else
            {
                return cellValue.ToString();
            }
        }

        /// <summary>
        /// The grid's columns and rows are added unbound, so this event fires on header-click
        /// sorting, and each comparison is handed to ControlUtility.NaturalSortCompare by ref.
        /// </summary>
        private void gridXref_SortCompare(object sender, DataGridViewSortCompareEventArgs e)
        {
             EVNETO.Common.Utility.ControlUtility.NaturalSortCompare(ref e);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Both panels are placed at (14, 15) and overlap, so FormLoad must hide one of them. The
        /// text box values set here are replaced by the controller's FormLoad. btnCancel returns
        /// DialogResult.Cancel and is the form's CancelButton, so Esc also closes the dialog.
        /// </summary>
        private void InitializeComponent()
        {
            this.gridXref = new DataGridView();
            this.label1 = new Label();
            this.label2 = new Label();
            this.label3 = new Label();
            this.txtTag = new System.Windows.Forms.TextBox();
            this.txtMaker = new System.Windows.Forms.TextBox();
            this.txtCatalog = new System.Windows.Forms.TextBox();
            this.panelSymbol = new Panel();
            this.panelWatari = new Panel();
            this.txtWatari = new System.Windows.Forms.TextBox();
            this.label4 = new Label();
            this.btnJump = new Button();
            this.btnCancel = new Button();
            ((ISupportInitialize)(this.gridXref)).BeginInit();
            this.panelSymbol.SuspendLayout();
            this.panelWatari.SuspendLayout();
            this.SuspendLayout();
            // 
            // gridXref
            // 
            this.gridXref.AllowUserToAddRows = false;
            this.gridXref.AllowUserToDeleteRows = false;
            this.gridXref.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left) | AnchorStyles.Right)));
            this.gridXref.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.AllCells;
            this.gridXref.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gridXref.Location = new Point(15, 69);
            this.gridXref.Margin = new Padding(4, 4, 4, 4);
            this.gridXref.MultiSelect = false;
            this.gridXref.Name = "gridXref";
            this.gridXref.RowHeadersVisible = false;
            this.gridXref.RowTemplate.Height = 21;
            this.gridXref.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.gridXref.Size = new Size(502, 266);
            this.gridXref.TabIndex = 1;
            this.gridXref.CellDoubleClick += new DataGridViewCellEventHandler(this.gridXref_CellDoubleClick);
            this.gridXref.SortCompare += new DataGridViewSortCompareEventHandler(this.gridXref_SortCompare);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new Point(1, 4);
            this.label1.Margin = new Padding(4, 0, 4, 0);
            this.label1.Name = "label1";
            this.label1.Size = new Size(55, 15);
            this.label1.TabIndex = 1;
            this.label1.Text = "器具番号";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new Point(166, 4);
            this.label2.Margin = new Padding(4, 0, 4, 0);
            this.label2.Name = "label2";
            this.label2.Size = new Size(43, 15);
            this.label2.TabIndex = 1;
            this.label2.Text = "製造元";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new Point(330, 4);
            this.label3.Margin = new Padding(4, 0, 4, 0);
            this.label3.Name = "label3";
            this.label3.Size = new Size(43, 15);
            this.label3.TabIndex = 1;
            this.label3.Text = "カタログ";
            // 
            // txtTag
            // 
            this.txtTag.Location = new Point(4, 22);
            this.txtTag.Margin = new Padding(4, 4, 4, 4);
            this.txtTag.Name = "txtTag";
            this.txtTag.ReadOnly = true;
            this.txtTag.Size = new Size(157, 23);
            this.txtTag.TabIndex = 2;
            this.txtTag.Text = "MCQ5";
            // 
            // txtMaker
            // 
            this.txtMaker.Location = new Point(168, 22);
            this.txtMaker.Margin = new Padding(4, 4, 4, 4);
            this.txtMaker.Name = "txtMaker";
            this.txtMaker.ReadOnly = true;
            this.txtMaker.Size = new Size(157, 23);
            this.txtMaker.TabIndex = 2;
            this.txtMaker.Text = "AB";
            // 
            // txtCatalog
            // 
            this.txtCatalog.Location = new Point(332, 22);
            this.txtCatalog.Margin = new Padding(4, 4, 4, 4);
            this.txtCatalog.Name = "txtCatalog";
            this.txtCatalog.ReadOnly = true;
            this.txtCatalog.Size = new Size(157, 23);
            this.txtCatalog.TabIndex = 2;
            this.txtCatalog.Text = "1492-CB1G050";
            // 
            // panelSymbol
            // 
            this.panelSymbol.Controls.Add(this.txtCatalog);
            this.panelSymbol.Controls.Add(this.txtMaker);
            this.panelSymbol.Controls.Add(this.txtTag);
            this.panelSymbol.Controls.Add(this.label3);
            this.panelSymbol.Controls.Add(this.label2);
            this.panelSymbol.Controls.Add(this.label1);
            this.panelSymbol.Location = new Point(14, 15);
            this.panelSymbol.Margin = new Padding(4, 4, 4, 4);
            this.panelSymbol.Name = "panelSymbol";
            this.panelSymbol.Size = new Size(502, 46);
            this.panelSymbol.TabIndex = 4;
            // 
            // panelWatari
            // 
            this.panelWatari.Controls.Add(this.txtWatari);
            this.panelWatari.Controls.Add(this.label4);
            this.panelWatari.Location = new Point(14, 15);
            this.panelWatari.Margin = new Padding(4, 4, 4, 4);
            this.panelWatari.Name = "panelWatari";
            this.panelWatari.Size = new Size(503, 46);
            this.panelWatari.TabIndex = 0;
            // 
            // txtWatari
            // 
            this.txtWatari.Location = new Point(99, 5);
            this.txtWatari.Margin = new Padding(4, 4, 4, 4);
            this.txtWatari.Name = "txtWatari";
            this.txtWatari.ReadOnly = true;
            this.txtWatari.Size = new Size(187, 23);
            this.txtWatari.TabIndex = 6;
            this.txtWatari.Text = "24DC";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new Point(4, 9);
            this.label4.Margin = new Padding(4, 0, 4, 0);
            this.label4.Name = "label4";
            this.label4.Size = new Size(75, 15);
            this.label4.TabIndex = 1;
            this.label4.Text = "呼び合いコード";
            // 
            // btnJump
            // 
            this.btnJump.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
            this.btnJump.Location = new Point(299, 342);
            this.btnJump.Margin = new Padding(4, 4, 4, 4);
            this.btnJump.Name = "btnJump";
            this.btnJump.Size = new Size(105, 38);
            this.btnJump.TabIndex = 2;
            this.btnJump.Text = "ジャンプ";
            this.btnJump.UseVisualStyleBackColor = true;
            this.btnJump.Click += new EventHandler(this.btnJump_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Location = new Point(411, 342);
            this.btnCancel.Margin = new Padding(4, 4, 4, 4);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(105, 38);
            this.btnCancel.TabIndex = 3;
            this.btnCancel.Text = "閉じる";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // FormXRef
            // 
            this.AutoScaleDimensions = new SizeF(7F, 15F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new Size(533, 395);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnJump);
            this.Controls.Add(this.panelWatari);
            this.Controls.Add(this.panelSymbol);
            this.Controls.Add(this.gridXref);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.Margin = new Padding(5, 5, 5, 5);
            this.Name = "FormXRef";
            this.Text = "リファレンス";
            ((ISupportInitialize)(this.gridXref)).EndInit();
            this.panelSymbol.ResumeLayout(false);
            this.panelSymbol.PerformLayout();
            this.panelWatari.ResumeLayout(false);
            this.panelWatari.PerformLayout();
            this.ResumeLayout(false);
        }
    }

    /// <summary>
    /// 通常回路用クロスリファレンス制御クラス
    /// </summary>
    class XrefSymbolControl : IXrefBaseControl
    {
        public void FormLoad(FormXRef form, PageSymbol target)
        {
            try
            {
                // grid のプロパティはここで決める
                form.gridXref.Columns.Add("columnKind"    , "シンボル分類");
                form.gridXref.Columns.Add("columnAtt"     , "属性");
                form.gridXref.Columns.Add("columnPage"    , "ページ");
                form.gridXref.Columns.Add("columnAddress" , "アドレス");
                form.gridXref.Columns.Add("columnLocation", "ロケーション");
                form.gridXref.Columns.Add("columnHandle"  , "ハンドル");
                form.gridXref.Columns.Add("columnPageNodeId", "PageNodeId");
                // The handle and page node id stay in the grid but hidden, because the jump
                // handlers read them back from the selected row.
                form.gridXref.Columns["columnHandle"].Visible = false;
                form.gridXref.Columns["columnPageNodeId"].Visible = false;

                // サイズの設定
                var colSize = (form.gridXref.Columns.Count - 1) * 100 + 10;
                // With the seven columns above the grid becomes (7 - 1) * 100 + 10 = 610 pixels
                // wide and the form 650.
                form.Width = colSize + 40;
                form.gridXref.Width = colSize;

                // The loop below reads Handle, PageNodeID, SymbolGroupType, Maker, CatalogNo,
                // LocationNo, IsParent, Contact and Attributes from each row, and GetAddress reads
                // X, Y and PageNo.
                DataTable dt = EVNETOApp.SystemManager.Instance.ProjectTreeManager.CurrentWorkDB.Execute(SQLCreater.TagNo(target.Tag));

                string maker         = null;
                string catalogNo     = null;
                int    selectedIndex = -1;

                for (int row = 0; row < dt.Rows.Count; row++)
                {
                    var handle     = dt.Rows[row].Field<string>("Handle");
                    var pageNodeId = dt.Rows[row].Field<long  >("PageNodeID");

                    // The row equal to the target in both handle and page node id is remembered
                    // for selection; if several match, the last one wins.
                    if (handle == target.Handle && pageNodeId == target.PageNodeId)
                    {
                        selectedIndex = row;
                    }

                    string strPageNo = string.Empty;
                    string strAddress     = XrefCommon.GetAddress(dt.Rows[row], ref strPageNo);
                    // Field<long> throws on a DB null here, which the catch at the end of this
                    // method handles.
                    short  numSymbolGroupType  = (short)dt.Rows[row].Field<long>("SymbolGroupType");

                    // Only the first Primary row sets maker and catalogNo, both at once, with
                    // nulls turned into "", so later Primary rows do not overwrite them.
                    if (numSymbolGroupType == SymbolGroupType.Primary.ToNumber())
                    {
                        // プライマリ回路シンボルの場合
                        // Maker,CatalogNoを対象回路の属性で上書きする

                        if (maker == null || catalogNo == null)
                        {
                            // PageSymbol.Maker とは分のDBカラムの情報を使用する
                            maker = dt.Rows[row].Field<string>("Maker") ?? string.Empty;
                            catalogNo = dt.Rows[row].Field<string>("CatalogNo") ?? string.Empty;
                        }
                    }

                    // Every type other than Device is labelled as a circuit, Primary included.
                    string symbolKindStr = numSymbolGroupType == SymbolGroupType.Device.ToNumber() ? "機器" : "回路";

                    // Values must follow the order of the columns added above.
                    form.gridXref.Rows.Add(
                        symbolKindStr,
                        GetAttributeColumnValue(numSymbolGroupType, dt.Rows[row]),
                        strPageNo,
                        strAddress,
                        dt.Rows[row]["LocationNo"].ToString(),
                        dt.Rows[row]["Handle"].ToString(),
                        pageNodeId.ToString()
                    );
                }

                // maker and catalogNo are always set together, so this is true exactly when a
                // Primary row was seen in the results.
                if (maker != null || catalogNo != null)
                {
                    // プライマリ回路シンボルから読み取ったMaker,CatalogNoを採用する
                    EVNETOApp.SystemManager.Instance.LOGGER.DebugFormat("プライマリ回路シンボルのMaker,CatalogNo採用 : Maker={0}, CatalogNo={1}", maker, catalogNo);
                    form.panelSymbol.Controls["txtMaker"].Text = maker;
                    form.panelSymbol.Controls["txtCatalog"].Text = catalogNo;
                }
                else
                {
                    // プライマリ回路シンボルが見つからないときは
                    // 選択した回路シンボルから読み取ったMaker,CatalogNoを採用する
                    var maker1 = target.Maker       ;
                    var ctlno1 = target.CatalogNo   ;
                    EVNETOApp.SystemManager.Instance.LOGGER.DebugFormat("選択された回路シンボルのMaker,CatalogNo採用 : Maker={0}, CatalogNo={1}", maker1, ctlno1);
                    form.panelSymbol.Controls["txtMaker"].Text = maker1;
                    form.panelSymbol.Controls["txtCatalog"].Text = ctlno1;
                }
                form.panelSymbol.Controls["txtTag"].Text = target.Tag; // Tagは常に選択したシンボルのものを採用する

                form.panelSymbol.Visible = true;
                form.panelWatari.Visible = false;

                // selectedIndex stays -1 when the target is not among the results; otherwise
                // selecting cell 0 selects the whole row, so the jump button works without a
                // click.
                if (0 <= selectedIndex)
                {
                    form.gridXref.Rows[selectedIndex].Cells[0].Selected = true;
                }
            }
            catch (Exception ex)
            {
                // Any failure, such as a DB error or a failed cast, is shown through
                // Message.Error, and the rows already added stay in the grid.
                EVNETO.Common.Interaction.Message.Error(ex);
            }
        }

        /// <summary>
        /// Checks in order: a Primary symbol gives "Primary", IsParent equal to 1 gives "親", a
        /// contact type other than NONE gives its name, otherwise the "SPEC" entry of the
        /// Attributes JSON; e.g. {"SPEC":"x"} gives "x", and no JSON or no such key gives "".
        /// </summary>
        private static string GetAttributeColumnValue(short numSymbolGroupType, DataRow row)
        {
            if (numSymbolGroupType == SymbolGroupType.Primary.ToNumber())
            {
                return "Primary";
            }

            var isParent = row.Field<long>("IsParent");

            if (isParent == 1)
            {
                return "親";
            }
            else
            {
                var contactType = ContactTypeExt.FromTextNONC(row.Field<string>("Contact"));

                if (contactType != ContactType.NONE)
                {
                    return contactType.ToName();
                }
                else
                {
                    var attJson = row.Field<string>("Attributes");
                    if (!string.IsNullOrWhiteSpace(attJson))
                    {
                        // Malformed JSON throws and is caught by FormLoad; the JSON literal null
                        // deserializes to null, hence the check below.
                        var dic = JsonConvert.DeserializeObject<Dictionary<string, string>>(attJson);
                        if (dic != null)
                        {
                            const string _key = "SPEC";
                            if (dic.ContainsKey(_key))
                            {
                                // A key present with a null value still yields "".
                                return dic[_key] ?? string.Empty;
                            }
                        }
                    }
                    return string.Empty;
                }
            }
        }
    }

    /// <summary>
    /// 渡り回路用クロスリファレンス制御クラス
    /// </summary>
    class XrefWatariControl : IXrefBaseControl
    {
        /// <summary>
        /// Indexed by the IsDeparture column: 0 gives "着側" and 1 gives "発側"; any other value is out
        /// of range and throws.
        /// </summary>
        private string[] departure = { "着側", "発側" };

        public void FormLoad(FormXRef form , PageSymbol target)
        {
            try
            {
                // A target that is not a WatariSymbol throws InvalidCastException here, which the
                // catch below shows to the user.
                WatariSymbol symbol = (WatariSymbol)target;

                form.gridXref.Columns.Add("columnAtt"      , "発着");
                form.gridXref.Columns.Add("columnPage"     , "ページ");
                form.gridXref.Columns.Add("columnAddress"  , "アドレス");
                form.gridXref.Columns.Add("columnDiscript" , "説明");
                form.gridXref.Columns.Add("columnHandle"   , "ハンドル");
                form.gridXref.Columns.Add("columnPageNodeId", "PageNodeId");
                form.gridXref.Columns["columnHandle"].Visible = false;
                form.gridXref.Columns["columnPageNodeId"].Visible = false;

                // With six columns the grid becomes 5 * 100 + 10 = 510 pixels wide and the form
                // 550.
                var colSize = (form.gridXref.Columns.Count - 1) * 100 + 10;
                form.Width = colSize + 40;
                form.gridXref.Width = colSize;

                DataTable dt = EVNETOApp.SystemManager.Instance.ProjectTreeManager.CurrentWorkDB.Execute(SQLCreater.SignalCode(symbol.SignalCode));
                var workDb = EVNETOApp.SystemManager.Instance.ProjectTreeManager.CurrentWorkDB;

                int selectedIndex = -1;

                for (int row = 0; row < dt.Rows.Count; row++)
                {
                    var handle     = dt.Rows[row].Field<string>("Handle");
                    var pageNodeId = dt.Rows[row].Field<long  >("PageNodeID");

                    if (handle == target.Handle && pageNodeId == target.PageNodeId)
                    {
                        selectedIndex = row;
                    }

                    string pageNo = string.Empty;
                    string address = XrefCommon.GetAddress(dt.Rows[row], ref pageNo);

                    // Values must follow the order of the columns added above.
                    form.gridXref.Rows.Add(
                        departure[int.Parse(dt.Rows[row]["IsDeparture"].ToString())],
                        pageNo,
                        address,
                        dt.Rows[row]["Description"].ToString(),
                        handle,
                        pageNodeId.ToString()
                    );
                }

                form.panelWatari.Controls["txtWatari"].Text = symbol.SignalCode;

                form.panelSymbol.Visible = false;
                // Only the signal-code panel is shown, since both panels occupy the same place on
                // the form.
                form.panelWatari.Visible = true;

                if (0 <= selectedIndex)
                {
                    form.gridXref.Rows[selectedIndex].Cells[0].Selected = true;
                }
            }
            catch (Exception ex)
            {
                EVNETO.Common.Interaction.Message.Error(ex);
            }
        }
    }

    class XrefCommon
    {
        /// <summary>
        /// Returns the address text for a row and overwrites strPageNo with the page label. E.g.
        /// page 3, a style other than Ijpp5Style and a node named "P1": an address of "3-A2"
        /// becomes "P1-A2", and an address of just "3" becomes "P1".
        /// </summary>
        static public string GetAddress(DataRow row , ref string strPageNo)
        {
            DBConnection work = EVNETOApp.SystemManager.Instance.ProjectTreeManager.CurrentWorkDB;
            // Each call builds its own table object and looks up the style and node again, so
            // every grid row costs several DB queries.
            AddressAreaTableData AddressAreaTalbe = new AddressAreaTableData(work);

            var x          = row.Field<Double>("X");
            var y          = row.Field<Double>("Y");
            var pageNo     = row.Field<Int64> ("PageNo");
            var pageNodeId = row.Field<long>  ("PageNodeID");

            var styleSymbol = WorkDbTool.GetStyleSymbol(work, pageNodeId);
            var styleType   = WorkDbTool.GetStyleType  (work, pageNodeId);
            // Every XrefStyle other than Ijpp5Style switches to page names instead of page
            // numbers.
            bool isPageNameStyle = styleType.XrefStyle != ProjectStyle.XrefStyle.Ijpp5Style;
            strPageNo = pageNo.ToString();

            // アドレスエリアの取得
            string address = AddressAreaTalbe.QueryAddress(x, y, pageNodeId);

            // 【例外処理】IJSPの仕様に合わせてクロスリファレンスの参照ページ名をPageName(今までは「1」や「2」など、ページ連番のみ)で表示
            if (isPageNameStyle)
            {
                // When no node is found, the page number and the address from the address area
                // stay as they are.
                NodeId node = WorkDbTool.GetNodeId(work, pageNodeId);

                if (node != null)
                {
                    strPageNo = node.Name;
                    if (address.Contains("-"))
                    {
                        // address の PageName を node.Name に置換する
                        int idx = address.IndexOf("-");
                        // Everything before the first "-" is replaced, keeping the "-" and
                        // whatever follows it.
                        address = node.Name + address.Substring(idx);
                    }
                    else if (pageNo.ToString() == address)
                    {
                        // アドレスエリアが取得できていない
                        address = node.Name;
                    }
                }
            }

            // Runs for both styles, removing every "- " sequence from the result.
            address = address.Replace("- ", "");

            return address;
        }
    }

    /// <summary>
    /// Places each CheckBox of ColumnsMap inside the header of its mapped column, in coordinates of
    /// the grid's parent, through the AlignCheckboxPosition extension method.
    /// </summary>
    file static class UseCheckboxAsCheckColumnHeaderHelper
    {
        /// <summary>
        /// The header's left padding is set to the box width plus lpadding so the header text
        /// starts after the box. The column is frozen and not resizable, and the header height is
        /// fixed at no less than the box height plus vertical padding, so the position computed
        /// later stays correct. Padding is a struct, so it is copied, changed and assigned back.
        /// </summary>
        static void EnsureElementsProperties(CheckBox key, DataGridViewColumn column, int lpadding)
        {
            key.Text = "";

            var style = column.HeaderCell.Style;

            var padding = style.Padding;
            padding.Left = key.Size.Width + lpadding;
            style.Padding = padding;

            column.Frozen = true;
            column.Resizable = DataGridViewTriState.False;

            var grid = column.DataGridView;
            grid.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            grid.AutoResizeColumnHeadersHeight();
            grid.ColumnHeadersHeight = Math.Max(
                    grid.ColumnHeadersHeight,
                    key.Size.Height + padding.Vertical
                );
        }

        /// <summary>
        /// Compares by reference; a column from another grid throws, though AlignCheckboxPosition
        /// skips those beforehand.
        /// </summary>
        static int GetColumnIndex(DataGridView grid, DataGridViewColumn column)
        {
            for (int col = 0; col < grid.Columns.Count; col++)
                if (grid.Columns[col] == column)
                    return col;
            throw new ArgumentException("`column` は `grid` の列ではありません");
        }

        internal static void AlignCheckboxPosition(this IUseCheckboxAsCheckColumnHeader obj, DataGridView grid, int lpadding = 8)
        {
            // Scales the padding for DPI: at 144 DPI the factor is 1.5, so the default 8 becomes
            // 12.
            var dpiScale = grid.CreateGraphics().DpiX / 96;
            lpadding = (int)(lpadding * dpiScale);

            foreach (var key in obj.ColumnsMap.Keys)
            {
                var column = obj.ColumnsMap[key];
                // One map may hold columns of several grids; only those of this grid are placed.
                if (column.DataGridView != grid) continue;

                EnsureElementsProperties(key, column, lpadding);

                var colIdx = GetColumnIndex(grid, column);

                // Left edge is the grid's X plus the padding plus the widths of all earlier
                // columns; e.g. X 10, padding 12 and widths 100 and 80 before column 2 give 202.
                int left = grid.Location.X + lpadding;
                for (int i = 0; i < colIdx; i++)
                    left += grid.Columns[i].Width;

                // Centres the box vertically in the header: a 30-pixel header and a 16-pixel box
                // give Ceiling(7.0) = 7 below the grid's top.
                int top = grid.Location.Y
                    + (int)Math.Ceiling((grid.ColumnHeadersHeight - key.Height) * 0.5);

                key.Location = new Point(left, top);
            }
        }
    }
}
