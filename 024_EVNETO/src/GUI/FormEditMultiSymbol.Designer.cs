namespace EVNETO.GUI
{
    partial class FormEditMultiSymbol
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナーで生成されたコード

        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnDisplay = new System.Windows.Forms.Button();
            this.pnlAll = new System.Windows.Forms.Panel();
            this.chkReflectParentToChild = new System.Windows.Forms.CheckBox();
            this.gridEdit = new System.Windows.Forms.DataGridView();
            this.ClmAddress = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ClmPrimary = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ClmCategory = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ClmTag = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ClmLocation = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ClmMaker = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ClmCatalog = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ClmFamily = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ClmComment1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ClmComment2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ClmGroupNo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ClmIndex = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ClmModel = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ClmCountA = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ClmCountB = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ClmPinList = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ClmModel2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ClmCountA2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ClmCountB2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ClmPinList2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ClmSpec = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ClmSpec1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ClmSpec2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ClmSpec3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ClmSpec4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ClmSpec5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ClmUserDef01 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ClmUserDef02 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ClmUserDef03 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ClmUserDef04 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ClmUserDef05 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ClmUserDef06 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ClmUserDef07 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ClmUserDef08 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ClmUserDef09 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ClmUserDef10 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ClmUserDef11 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ClmUserDef12 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ClmUserDef13 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ClmUserDef14 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ClmUserDef15 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ClmT1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ClmAddress1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ClmDesc1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ClmT2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ClmAddress2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ClmDesc2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ClmT3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ClmAddress3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ClmDesc3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ClmT4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ClmAddress4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ClmDesc4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ClmT5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ClmAddress5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ClmDesc5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ClmT6 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ClmAddress6 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ClmDesc6 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ClmT7 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ClmAddress7 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ClmDesc7 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ClmT8 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ClmAddress8 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ClmDesc8 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ClmT9 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ClmAddress9 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ClmDesc9 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ClmT10 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ClmAddress10 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ClmDesc10 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ClmT11 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ClmAddress11 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ClmDesc11 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ClmT12 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ClmAddress12 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ClmDesc12 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ClmT13 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ClmAddress13 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ClmDesc13 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ClmT14 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ClmAddress14 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ClmDesc14 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ClmT15 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ClmAddress15 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ClmDesc15 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ClmT16 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ClmAddress16 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ClmDesc16 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ClmT17 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ClmAddress17 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ClmDesc17 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ClmT18 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ClmAddress18 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ClmDesc18 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ClmT19 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ClmAddress19 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ClmDesc19 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ClmT20 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ClmAddress20 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ClmDesc20 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ClmHandle = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ClmPageNodeId = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.btnReset = new System.Windows.Forms.Button();
            this.gboxDisplay = new System.Windows.Forms.GroupBox();
            this.chkAllAtt = new System.Windows.Forms.CheckBox();
            this.btnDisplayCancel = new System.Windows.Forms.Button();
            this.btnDisplayOK = new System.Windows.Forms.Button();
            this.gridDisplay = new System.Windows.Forms.DataGridView();
            this.ClmHeader = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ClmVisible = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.btnExport = new System.Windows.Forms.Button();
            this.btnImport = new System.Windows.Forms.Button();
            this.pnlAll.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridEdit)).BeginInit();
            this.gboxDisplay.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridDisplay)).BeginInit();
            this.SuspendLayout();
            // 
            // btnOK
            // 
            this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnOK.Enabled = false;
            this.btnOK.Location = new System.Drawing.Point(8, 387);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(100, 50);
            this.btnOK.TabIndex = 5;
            this.btnOK.Text = "登録";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(8, 443);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(100, 25);
            this.btnCancel.TabIndex = 6;
            this.btnCancel.Text = "キャンセル";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnDisplay
            // 
            this.btnDisplay.Location = new System.Drawing.Point(8, 9);
            this.btnDisplay.Name = "btnDisplay";
            this.btnDisplay.Size = new System.Drawing.Size(100, 50);
            this.btnDisplay.TabIndex = 0;
            this.btnDisplay.Text = "表示変更";
            this.btnDisplay.UseVisualStyleBackColor = true;
            this.btnDisplay.Click += new System.EventHandler(this.btnDisplay_Click);
            // 
            // pnlAll
            // 
            this.pnlAll.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlAll.Controls.Add(this.btnExport);
            this.pnlAll.Controls.Add(this.btnImport);
            this.pnlAll.Controls.Add(this.chkReflectParentToChild);
            this.pnlAll.Controls.Add(this.gridEdit);
            this.pnlAll.Controls.Add(this.btnCancel);
            this.pnlAll.Controls.Add(this.btnReset);
            this.pnlAll.Controls.Add(this.btnDisplay);
            this.pnlAll.Controls.Add(this.btnOK);
            this.pnlAll.Location = new System.Drawing.Point(4, 3);
            this.pnlAll.Name = "pnlAll";
            this.pnlAll.Size = new System.Drawing.Size(1235, 476);
            this.pnlAll.TabIndex = 0;
            // 
            // chkReflectParentToChild
            // 
            this.chkReflectParentToChild.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.chkReflectParentToChild.Checked = true;
            this.chkReflectParentToChild.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkReflectParentToChild.Location = new System.Drawing.Point(8, 334);
            this.chkReflectParentToChild.Name = "chkReflectParentToChild";
            this.chkReflectParentToChild.Size = new System.Drawing.Size(98, 47);
            this.chkReflectParentToChild.TabIndex = 4;
            this.chkReflectParentToChild.Text = "親シンボルの変更を子シンボルに反映";
            this.chkReflectParentToChild.UseVisualStyleBackColor = true;
            // 
            // gridEdit
            // 
            this.gridEdit.AllowUserToAddRows = false;
            this.gridEdit.AllowUserToDeleteRows = false;
            this.gridEdit.AllowUserToOrderColumns = true;
            this.gridEdit.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gridEdit.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.EnableWithoutHeaderText;
            this.gridEdit.ColumnHeadersHeight = 32;
            this.gridEdit.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gridEdit.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ClmAddress,
            this.ClmPrimary,
            this.ClmCategory,
            this.ClmTag,
            this.ClmLocation,
            this.ClmMaker,
            this.ClmCatalog,
            this.ClmFamily,
            this.ClmComment1,
            this.ClmComment2,
            this.ClmGroupNo,
            this.ClmIndex,
            this.ClmModel,
            this.ClmCountA,
            this.ClmCountB,
            this.ClmPinList,
            this.ClmModel2,
            this.ClmCountA2,
            this.ClmCountB2,
            this.ClmPinList2,
            this.ClmSpec,
            this.ClmSpec1,
            this.ClmSpec2,
            this.ClmSpec3,
            this.ClmSpec4,
            this.ClmSpec5,
            this.ClmUserDef01,
            this.ClmUserDef02,
            this.ClmUserDef03,
            this.ClmUserDef04,
            this.ClmUserDef05,
            this.ClmUserDef06,
            this.ClmUserDef07,
            this.ClmUserDef08,
            this.ClmUserDef09,
            this.ClmUserDef10,
            this.ClmUserDef11,
            this.ClmUserDef12,
            this.ClmUserDef13,
            this.ClmUserDef14,
            this.ClmUserDef15,
            this.ClmT1,
            this.ClmAddress1,
            this.ClmDesc1,
            this.ClmT2,
            this.ClmAddress2,
            this.ClmDesc2,
            this.ClmT3,
            this.ClmAddress3,
            this.ClmDesc3,
            this.ClmT4,
            this.ClmAddress4,
            this.ClmDesc4,
            this.ClmT5,
            this.ClmAddress5,
            this.ClmDesc5,
            this.ClmT6,
            this.ClmAddress6,
            this.ClmDesc6,
            this.ClmT7,
            this.ClmAddress7,
            this.ClmDesc7,
            this.ClmT8,
            this.ClmAddress8,
            this.ClmDesc8,
            this.ClmT9,
            this.ClmAddress9,
            this.ClmDesc9,
            this.ClmT10,
            this.ClmAddress10,
            this.ClmDesc10,
            this.ClmT11,
            this.ClmAddress11,
            this.ClmDesc11,
            this.ClmT12,
            this.ClmAddress12,
            this.ClmDesc12,
            this.ClmT13,
            this.ClmAddress13,
            this.ClmDesc13,
            this.ClmT14,
            this.ClmAddress14,
            this.ClmDesc14,
            this.ClmT15,
            this.ClmAddress15,
            this.ClmDesc15,
            this.ClmT16,
            this.ClmAddress16,
            this.ClmDesc16,
            this.ClmT17,
            this.ClmAddress17,
            this.ClmDesc17,
            this.ClmT18,
            this.ClmAddress18,
            this.ClmDesc18,
            this.ClmT19,
            this.ClmAddress19,
            this.ClmDesc19,
            this.ClmT20,
            this.ClmAddress20,
            this.ClmDesc20,
            this.ClmHandle,
            this.ClmPageNodeId});
            this.gridEdit.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.gridEdit.Location = new System.Drawing.Point(114, 5);
            this.gridEdit.Name = "gridEdit";
            this.gridEdit.RowHeadersWidth = 10;
            this.gridEdit.RowTemplate.Height = this.gridEdit.Font.Height + 10;
            this.gridEdit.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.gridEdit.Size = new System.Drawing.Size(1118, 468);
            this.gridEdit.TabIndex = 4;
            this.gridEdit.DataSourceChanged += new System.EventHandler(this.gridEdit_DataSourceChanged);
            this.gridEdit.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.gridEdit_CellDoubleClick);
            // 
            // ClmAddress
            // 
            this.ClmAddress.DataPropertyName = "ADDRESS";
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.Silver;
            this.ClmAddress.DefaultCellStyle = dataGridViewCellStyle1;
            this.ClmAddress.Frozen = true;
            this.ClmAddress.HeaderText = "アドレス";
            this.ClmAddress.Name = "ClmAddress";
            this.ClmAddress.ReadOnly = true;
            this.ClmAddress.Width = 50;
            // 
            // ClmPrimary
            // 
            this.ClmPrimary.DataPropertyName = "PRIMARY";
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.Silver;
            this.ClmPrimary.DefaultCellStyle = dataGridViewCellStyle2;
            this.ClmPrimary.Frozen = true;
            this.ClmPrimary.HeaderText = "プライマリー/親";
            this.ClmPrimary.Name = "ClmPrimary";
            this.ClmPrimary.ReadOnly = true;
            this.ClmPrimary.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.ClmPrimary.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.ClmPrimary.Width = 50;
            // 
            // ClmCategory
            // 
            this.ClmCategory.DataPropertyName = "CATEGORY";
            dataGridViewCellStyle3.BackColor = System.Drawing.Color.Silver;
            this.ClmCategory.DefaultCellStyle = dataGridViewCellStyle3;
            this.ClmCategory.Frozen = true;
            this.ClmCategory.HeaderText = "種別";
            this.ClmCategory.Name = "ClmCategory";
            this.ClmCategory.ReadOnly = true;
            this.ClmCategory.Width = 70;
            // 
            // ClmTag
            // 
            this.ClmTag.DataPropertyName = "TAG";
            this.ClmTag.Frozen = true;
            this.ClmTag.HeaderText = "器具番号";
            this.ClmTag.Name = "ClmTag";
            // 
            // ClmLocation
            // 
            this.ClmLocation.DataPropertyName = "LOCATION";
            this.ClmLocation.Frozen = true;
            this.ClmLocation.HeaderText = "ロケーション";
            this.ClmLocation.Name = "ClmLocation";
            this.ClmLocation.Width = 80;
            // 
            // ClmMaker
            // 
            this.ClmMaker.DataPropertyName = "MAKER";
            this.ClmMaker.Frozen = true;
            this.ClmMaker.HeaderText = "メーカー";
            this.ClmMaker.Name = "ClmMaker";
            // 
            // ClmCatalog
            // 
            this.ClmCatalog.DataPropertyName = "CATALOGNO";
            this.ClmCatalog.Frozen = true;
            this.ClmCatalog.HeaderText = "型番";
            this.ClmCatalog.Name = "ClmCatalog";
            // 
            // ClmFamily
            // 
            this.ClmFamily.DataPropertyName = "FAMILY";
            this.ClmFamily.HeaderText = "文字記号";
            this.ClmFamily.Name = "ClmFamily";
            this.ClmFamily.Width = 70;
            // 
            // ClmComment1
            // 
            this.ClmComment1.DataPropertyName = "Comment1";
            this.ClmComment1.HeaderText = "コメント1";
            this.ClmComment1.Name = "ClmComment1";
            // 
            // ClmComment2
            // 
            this.ClmComment2.DataPropertyName = "Comment2";
            this.ClmComment2.HeaderText = "コメント2";
            this.ClmComment2.Name = "ClmComment2";
            // 
            // ClmGroupNo
            // 
            this.ClmGroupNo.DataPropertyName = "GROUPNO";
            this.ClmGroupNo.HeaderText = "グループNo";
            this.ClmGroupNo.Name = "ClmGroupNo";
            this.ClmGroupNo.Width = 70;
            // 
            // ClmIndex
            // 
            this.ClmIndex.DataPropertyName = "INDEX";
            this.ClmIndex.HeaderText = "インデックス";
            this.ClmIndex.Name = "ClmIndex";
            this.ClmIndex.Width = 70;
            // 
            // ClmModel
            // 
            this.ClmModel.DataPropertyName = "MODEL";
            this.ClmModel.HeaderText = "接点モデル";
            this.ClmModel.Name = "ClmModel";
            this.ClmModel.Width = 70;
            // 
            // ClmCountA
            // 
            this.ClmCountA.DataPropertyName = "COUNTA";
            this.ClmCountA.HeaderText = "A接点数上限";
            this.ClmCountA.Name = "ClmCountA";
            this.ClmCountA.Width = 70;
            // 
            // ClmCountB
            // 
            this.ClmCountB.DataPropertyName = "COUNTB";
            this.ClmCountB.HeaderText = "B接点数上限";
            this.ClmCountB.Name = "ClmCountB";
            this.ClmCountB.Width = 70;
            // 
            // ClmPinList
            // 
            this.ClmPinList.DataPropertyName = "PINLIST";
            this.ClmPinList.HeaderText = "端子リスト";
            this.ClmPinList.Name = "ClmPinList";
            // 
            // ClmModel2
            // 
            this.ClmModel2.DataPropertyName = "MODEL2";
            this.ClmModel2.HeaderText = "接点モデル2";
            this.ClmModel2.Name = "ClmModel2";
            this.ClmModel2.Width = 70;
            // 
            // ClmCountA2
            // 
            this.ClmCountA2.DataPropertyName = "COUNTA2";
            this.ClmCountA2.HeaderText = "A接点数上限2";
            this.ClmCountA2.Name = "ClmCountA2";
            this.ClmCountA2.Width = 70;
            // 
            // ClmCountB2
            // 
            this.ClmCountB2.DataPropertyName = "COUNTB2";
            this.ClmCountB2.HeaderText = "B接点数上限2";
            this.ClmCountB2.Name = "ClmCountB2";
            this.ClmCountB2.Width = 70;
            // 
            // ClmPinList2
            // 
            this.ClmPinList2.DataPropertyName = "PINLIST2";
            this.ClmPinList2.HeaderText = "端子リスト2";
            this.ClmPinList2.Name = "ClmPinList2";
            // 
            // ClmSpec
            // 
            this.ClmSpec.DataPropertyName = "SPEC";
            this.ClmSpec.HeaderText = "定格";
            this.ClmSpec.Name = "ClmSpec";
            this.ClmSpec.Width = 70;
            // 
            // ClmSpec1
            // 
            this.ClmSpec1.DataPropertyName = "SPEC1";
            this.ClmSpec1.HeaderText = "定格補助1";
            this.ClmSpec1.Name = "ClmSpec1";
            this.ClmSpec1.Width = 70;
            // 
            // ClmSpec2
            // 
            this.ClmSpec2.DataPropertyName = "SPEC2";
            this.ClmSpec2.HeaderText = "定格補助2";
            this.ClmSpec2.Name = "ClmSpec2";
            this.ClmSpec2.Width = 70;
            // 
            // ClmSpec3
            // 
            this.ClmSpec3.DataPropertyName = "SPEC3";
            this.ClmSpec3.HeaderText = "定格補助3";
            this.ClmSpec3.Name = "ClmSpec3";
            this.ClmSpec3.Width = 70;
            // 
            // ClmSpec4
            // 
            this.ClmSpec4.DataPropertyName = "SPEC4";
            this.ClmSpec4.HeaderText = "定格補助4";
            this.ClmSpec4.Name = "ClmSpec4";
            this.ClmSpec4.Width = 70;
            // 
            // ClmSpec5
            // 
            this.ClmSpec5.DataPropertyName = "SPEC5";
            this.ClmSpec5.HeaderText = "定格補助5";
            this.ClmSpec5.Name = "ClmSpec5";
            this.ClmSpec5.Width = 70;
            // 
            // ClmUserDef01
            // 
            this.ClmUserDef01.DataPropertyName = "USERDEF01";
            this.ClmUserDef01.HeaderText = "ユーザ定義01";
            this.ClmUserDef01.Name = "ClmUserDef01";
            this.ClmUserDef01.Width = 70;
            // 
            // ClmUserDef02
            // 
            this.ClmUserDef02.DataPropertyName = "USERDEF02";
            this.ClmUserDef02.HeaderText = "ユーザ定義02";
            this.ClmUserDef02.Name = "ClmUserDef02";
            this.ClmUserDef02.Width = 70;
            // 
            // ClmUserDef03
            // 
            this.ClmUserDef03.DataPropertyName = "USERDEF03";
            this.ClmUserDef03.HeaderText = "ユーザ定義03";
            this.ClmUserDef03.Name = "ClmUserDef03";
            this.ClmUserDef03.Width = 70;
            // 
            // ClmUserDef04
            // 
            this.ClmUserDef04.DataPropertyName = "USERDEF04";
            this.ClmUserDef04.HeaderText = "ユーザ定義04";
            this.ClmUserDef04.Name = "ClmUserDef04";
            this.ClmUserDef04.Width = 70;
            // 
            // ClmUserDef05
            // 
            this.ClmUserDef05.DataPropertyName = "USERDEF05";
            this.ClmUserDef05.HeaderText = "ユーザ定義05";
            this.ClmUserDef05.Name = "ClmUserDef05";
            this.ClmUserDef05.Width = 70;
            // 
            // ClmUserDef06
            // 
            this.ClmUserDef06.DataPropertyName = "USERDEF06";
            this.ClmUserDef06.HeaderText = "ユーザ定義06";
            this.ClmUserDef06.Name = "ClmUserDef06";
            this.ClmUserDef06.Width = 70;
            // 
            // ClmUserDef07
            // 
            this.ClmUserDef07.DataPropertyName = "USERDEF07";
            this.ClmUserDef07.HeaderText = "ユーザ定義07";
            this.ClmUserDef07.Name = "ClmUserDef07";
            this.ClmUserDef07.Width = 70;
            // 
            // ClmUserDef08
            // 
            this.ClmUserDef08.DataPropertyName = "USERDEF08";
            this.ClmUserDef08.HeaderText = "ユーザ定義08";
            this.ClmUserDef08.Name = "ClmUserDef08";
            this.ClmUserDef08.Width = 70;
            // 
            // ClmUserDef09
            // 
            this.ClmUserDef09.DataPropertyName = "USERDEF09";
            this.ClmUserDef09.HeaderText = "ユーザ定義09";
            this.ClmUserDef09.Name = "ClmUserDef09";
            this.ClmUserDef09.Width = 70;
            // 
            // ClmUserDef10
            // 
            this.ClmUserDef10.DataPropertyName = "USERDEF10";
            this.ClmUserDef10.HeaderText = "ユーザ定義10";
            this.ClmUserDef10.Name = "ClmUserDef10";
            this.ClmUserDef10.Width = 70;
            // 
            // ClmUserDef11
            // 
            this.ClmUserDef11.DataPropertyName = "USERDEF11";
            this.ClmUserDef11.HeaderText = "ユーザ定義11";
            this.ClmUserDef11.Name = "ClmUserDef11";
            this.ClmUserDef11.Width = 70;
            // 
            // ClmUserDef12
            // 
            this.ClmUserDef12.DataPropertyName = "USERDEF12";
            this.ClmUserDef12.HeaderText = "ユーザ定義12";
            this.ClmUserDef12.Name = "ClmUserDef12";
            this.ClmUserDef12.Width = 70;
            // 
            // ClmUserDef13
            // 
            this.ClmUserDef13.DataPropertyName = "USERDEF13";
            this.ClmUserDef13.HeaderText = "ユーザ定義13";
            this.ClmUserDef13.Name = "ClmUserDef13";
            this.ClmUserDef13.Width = 70;
            // 
            // ClmUserDef14
            // 
            this.ClmUserDef14.DataPropertyName = "USERDEF14";
            this.ClmUserDef14.HeaderText = "ユーザ定義14";
            this.ClmUserDef14.Name = "ClmUserDef14";
            this.ClmUserDef14.Width = 70;
            // 
            // ClmUserDef15
            // 
            this.ClmUserDef15.DataPropertyName = "USERDEF15";
            this.ClmUserDef15.HeaderText = "ユーザ定義15";
            this.ClmUserDef15.Name = "ClmUserDef15";
            this.ClmUserDef15.Width = 70;
            // 
            // ClmT1
            // 
            this.ClmT1.DataPropertyName = "TERMINAL01";
            this.ClmT1.HeaderText = "番号1";
            this.ClmT1.Name = "ClmT1";
            this.ClmT1.Width = 60;
            // 
            // ClmAddress1
            // 
            this.ClmAddress1.DataPropertyName = "TERMINAL01ADDR";
            this.ClmAddress1.HeaderText = "アドレス1";
            this.ClmAddress1.Name = "ClmAddress1";
            this.ClmAddress1.Width = 60;
            // 
            // ClmDesc1
            // 
            this.ClmDesc1.DataPropertyName = "TERMINAL01DESC";
            this.ClmDesc1.HeaderText = "説明1";
            this.ClmDesc1.Name = "ClmDesc1";
            this.ClmDesc1.Width = 60;
            // 
            // ClmT2
            // 
            this.ClmT2.DataPropertyName = "TERMINAL02";
            this.ClmT2.HeaderText = "番号2";
            this.ClmT2.Name = "ClmT2";
            this.ClmT2.Width = 60;
            // 
            // ClmAddress2
            // 
            this.ClmAddress2.DataPropertyName = "TERMINAL02ADDR";
            this.ClmAddress2.HeaderText = "アドレス2";
            this.ClmAddress2.Name = "ClmAddress2";
            this.ClmAddress2.Width = 60;
            // 
            // ClmDesc2
            // 
            this.ClmDesc2.DataPropertyName = "TERMINAL02DESC";
            this.ClmDesc2.HeaderText = "説明2";
            this.ClmDesc2.Name = "ClmDesc2";
            this.ClmDesc2.Width = 60;
            // 
            // ClmT3
            // 
            this.ClmT3.DataPropertyName = "TERMINAL03";
            this.ClmT3.HeaderText = "番号3";
            this.ClmT3.Name = "ClmT3";
            this.ClmT3.Width = 60;
            // 
            // ClmAddress3
            // 
            this.ClmAddress3.DataPropertyName = "TERMINAL03ADDR";
            this.ClmAddress3.HeaderText = "アドレス3";
            this.ClmAddress3.Name = "ClmAddress3";
            this.ClmAddress3.Width = 60;
            // 
            // ClmDesc3
            // 
            this.ClmDesc3.DataPropertyName = "TERMINAL03DESC";
            this.ClmDesc3.HeaderText = "説明3";
            this.ClmDesc3.Name = "ClmDesc3";
            this.ClmDesc3.Width = 60;
            // 
            // ClmT4
            // 
            this.ClmT4.DataPropertyName = "TERMINAL04";
            this.ClmT4.HeaderText = "番号4";
            this.ClmT4.Name = "ClmT4";
            this.ClmT4.Width = 60;
            // 
            // ClmAddress4
            // 
            this.ClmAddress4.DataPropertyName = "TERMINAL04ADDR";
            this.ClmAddress4.HeaderText = "アドレス4";
            this.ClmAddress4.Name = "ClmAddress4";
            this.ClmAddress4.Width = 60;
            // 
            // ClmDesc4
            // 
            this.ClmDesc4.DataPropertyName = "TERMINAL04DESC";
            this.ClmDesc4.HeaderText = "説明4";
            this.ClmDesc4.Name = "ClmDesc4";
            this.ClmDesc4.Width = 60;
            // 
            // ClmT5
            // 
            this.ClmT5.DataPropertyName = "TERMINAL05";
            this.ClmT5.HeaderText = "番号5";
            this.ClmT5.Name = "ClmT5";
            this.ClmT5.Width = 60;
            // 
            // ClmAddress5
            // 
            this.ClmAddress5.DataPropertyName = "TERMINAL05ADDR";
            this.ClmAddress5.HeaderText = "アドレス5";
            this.ClmAddress5.Name = "ClmAddress5";
            this.ClmAddress5.Width = 60;
            // 
            // ClmDesc5
            // 
            this.ClmDesc5.DataPropertyName = "TERMINAL05DESC";
            this.ClmDesc5.HeaderText = "説明5";
            this.ClmDesc5.Name = "ClmDesc5";
            this.ClmDesc5.Width = 60;
            // 
            // ClmT6
            // 
            this.ClmT6.DataPropertyName = "TERMINAL06";
            this.ClmT6.HeaderText = "番号6";
            this.ClmT6.Name = "ClmT6";
            this.ClmT6.Width = 60;
            // 
            // ClmAddress6
            // 
            this.ClmAddress6.DataPropertyName = "TERMINAL06ADDR";
            this.ClmAddress6.HeaderText = "アドレス6";
            this.ClmAddress6.Name = "ClmAddress6";
            this.ClmAddress6.Width = 60;
            // 
            // ClmDesc6
            // 
            this.ClmDesc6.DataPropertyName = "TERMINAL06DESC";
            this.ClmDesc6.HeaderText = "説明6";
            this.ClmDesc6.Name = "ClmDesc6";
            this.ClmDesc6.Width = 60;
            // 
            // ClmT7
            // 
            this.ClmT7.DataPropertyName = "TERMINAL07";
            this.ClmT7.HeaderText = "番号7";
            this.ClmT7.Name = "ClmT7";
            this.ClmT7.Width = 60;
            // 
            // ClmAddress7
            // 
            this.ClmAddress7.DataPropertyName = "TERMINAL07ADDR";
            this.ClmAddress7.HeaderText = "アドレス7";
            this.ClmAddress7.Name = "ClmAddress7";
            this.ClmAddress7.Width = 60;
            // 
            // ClmDesc7
            // 
            this.ClmDesc7.DataPropertyName = "TERMINAL07DESC";
            this.ClmDesc7.HeaderText = "説明7";
            this.ClmDesc7.Name = "ClmDesc7";
            this.ClmDesc7.Width = 60;
            // 
            // ClmT8
            // 
            this.ClmT8.DataPropertyName = "TERMINAL08";
            this.ClmT8.HeaderText = "番号8";
            this.ClmT8.Name = "ClmT8";
            this.ClmT8.Width = 60;
            // 
            // ClmAddress8
            // 
            this.ClmAddress8.DataPropertyName = "TERMINAL08ADDR";
            this.ClmAddress8.HeaderText = "アドレス8";
            this.ClmAddress8.Name = "ClmAddress8";
            this.ClmAddress8.Width = 60;
            // 
            // ClmDesc8
            // 
            this.ClmDesc8.DataPropertyName = "TERMINAL08DESC";
            this.ClmDesc8.HeaderText = "説明8";
            this.ClmDesc8.Name = "ClmDesc8";
            this.ClmDesc8.Width = 60;
            // 
            // ClmT9
            // 
            this.ClmT9.DataPropertyName = "TERMINAL09";
            this.ClmT9.HeaderText = "番号9";
            this.ClmT9.Name = "ClmT9";
            this.ClmT9.Width = 60;
            // 
            // ClmAddress9
            // 
            this.ClmAddress9.DataPropertyName = "TERMINAL09ADDR";
            this.ClmAddress9.HeaderText = "アドレス9";
            this.ClmAddress9.Name = "ClmAddress9";
            this.ClmAddress9.Width = 60;
            // 
            // ClmDesc9
            // 
            this.ClmDesc9.DataPropertyName = "TERMINAL09DESC";
            this.ClmDesc9.HeaderText = "説明9";
            this.ClmDesc9.Name = "ClmDesc9";
            this.ClmDesc9.Width = 60;
            // 
            // ClmT10
            // 
            this.ClmT10.DataPropertyName = "TERMINAL10";
            this.ClmT10.HeaderText = "番号10";
            this.ClmT10.Name = "ClmT10";
            this.ClmT10.Width = 60;
            // 
            // ClmAddress10
            // 
            this.ClmAddress10.DataPropertyName = "TERMINAL10ADDR";
            this.ClmAddress10.HeaderText = "アドレス10";
            this.ClmAddress10.Name = "ClmAddress10";
            this.ClmAddress10.Width = 60;
            // 
            // ClmDesc10
            // 
            this.ClmDesc10.DataPropertyName = "TERMINAL10DESC";
            this.ClmDesc10.HeaderText = "説明10";
            this.ClmDesc10.Name = "ClmDesc10";
            this.ClmDesc10.Width = 60;
            // 
            // ClmT11
            // 
            this.ClmT11.DataPropertyName = "TERMINAL11";
            this.ClmT11.HeaderText = "番号11";
            this.ClmT11.Name = "ClmT11";
            this.ClmT11.Width = 60;
            // 
            // ClmAddress11
            // 
            this.ClmAddress11.DataPropertyName = "TERMINAL11ADDR";
            this.ClmAddress11.HeaderText = "アドレス11";
            this.ClmAddress11.Name = "ClmAddress11";
            this.ClmAddress11.Width = 60;
            // 
            // ClmDesc11
            // 
            this.ClmDesc11.DataPropertyName = "TERMINAL11DESC";
            this.ClmDesc11.HeaderText = "説明11";
            this.ClmDesc11.Name = "ClmDesc11";
            this.ClmDesc11.Width = 60;
            // 
            // ClmT12
            // 
            this.ClmT12.DataPropertyName = "TERMINAL12";
            this.ClmT12.HeaderText = "番号12";
            this.ClmT12.Name = "ClmT12";
            this.ClmT12.Width = 60;
            // 
            // ClmAddress12
            // 
            this.ClmAddress12.DataPropertyName = "TERMINAL12ADDR";
            this.ClmAddress12.HeaderText = "アドレス12";
            this.ClmAddress12.Name = "ClmAddress12";
            this.ClmAddress12.Width = 60;
            // 
            // ClmDesc12
            // 
            this.ClmDesc12.DataPropertyName = "TERMINAL12DESC";
            this.ClmDesc12.HeaderText = "説明12";
            this.ClmDesc12.Name = "ClmDesc12";
            this.ClmDesc12.Width = 60;
            // 
            // ClmT13
            // 
            this.ClmT13.DataPropertyName = "TERMINAL13";
            this.ClmT13.HeaderText = "番号13";
            this.ClmT13.Name = "ClmT13";
            this.ClmT13.Width = 60;
            // 
            // ClmAddress13
            // 
            this.ClmAddress13.DataPropertyName = "TERMINAL13ADDR";
            this.ClmAddress13.HeaderText = "アドレス13";
            this.ClmAddress13.Name = "ClmAddress13";
            this.ClmAddress13.Width = 60;
            // 
            // ClmDesc13
            // 
            this.ClmDesc13.DataPropertyName = "TERMINAL13DESC";
            this.ClmDesc13.HeaderText = "説明13";
            this.ClmDesc13.Name = "ClmDesc13";
            this.ClmDesc13.Width = 60;
            // 
            // ClmT14
            // 
            this.ClmT14.DataPropertyName = "TERMINAL14";
            this.ClmT14.HeaderText = "番号14";
            this.ClmT14.Name = "ClmT14";
            this.ClmT14.Width = 60;
            // 
            // ClmAddress14
            // 
            this.ClmAddress14.DataPropertyName = "TERMINAL14ADDR";
            this.ClmAddress14.HeaderText = "アドレス14";
            this.ClmAddress14.Name = "ClmAddress14";
            this.ClmAddress14.Width = 60;
            // 
            // ClmDesc14
            // 
            this.ClmDesc14.DataPropertyName = "TERMINAL14DESC";
            this.ClmDesc14.HeaderText = "説明14";
            this.ClmDesc14.Name = "ClmDesc14";
            this.ClmDesc14.Width = 60;
            // 
            // ClmT15
            // 
            this.ClmT15.DataPropertyName = "TERMINAL15";
            this.ClmT15.HeaderText = "番号15";
            this.ClmT15.Name = "ClmT15";
            this.ClmT15.Width = 60;
            // 
            // ClmAddress15
            // 
            this.ClmAddress15.DataPropertyName = "TERMINAL15ADDR";
            this.ClmAddress15.HeaderText = "アドレス15";
            this.ClmAddress15.Name = "ClmAddress15";
            this.ClmAddress15.Width = 60;
            // 
            // ClmDesc15
            // 
            this.ClmDesc15.DataPropertyName = "TERMINAL15DESC";
            this.ClmDesc15.HeaderText = "説明15";
            this.ClmDesc15.Name = "ClmDesc15";
            this.ClmDesc15.Width = 60;
            // 
            // ClmT16
            // 
            this.ClmT16.DataPropertyName = "TERMINAL16";
            this.ClmT16.HeaderText = "番号16";
            this.ClmT16.Name = "ClmT16";
            this.ClmT16.Width = 60;
            // 
            // ClmAddress16
            // 
            this.ClmAddress16.DataPropertyName = "TERMINAL16ADDR";
            this.ClmAddress16.HeaderText = "アドレス16";
            this.ClmAddress16.Name = "ClmAddress16";
            this.ClmAddress16.Width = 60;
            // 
            // ClmDesc16
            // 
            this.ClmDesc16.DataPropertyName = "TERMINAL16DESC";
            this.ClmDesc16.HeaderText = "説明16";
            this.ClmDesc16.Name = "ClmDesc16";
            this.ClmDesc16.Width = 60;
            // 
            // ClmT17
            // 
            this.ClmT17.DataPropertyName = "TERMINAL17";
            this.ClmT17.HeaderText = "番号17";
            this.ClmT17.Name = "ClmT17";
            this.ClmT17.Width = 60;
            // 
            // ClmAddress17
            // 
            this.ClmAddress17.DataPropertyName = "TERMINAL17ADDR";
            this.ClmAddress17.HeaderText = "アドレス17";
            this.ClmAddress17.Name = "ClmAddress17";
            this.ClmAddress17.Width = 60;
            // 
            // ClmDesc17
            // 
            this.ClmDesc17.DataPropertyName = "TERMINAL17DESC";
            this.ClmDesc17.HeaderText = "説明17";
            this.ClmDesc17.Name = "ClmDesc17";
            this.ClmDesc17.Width = 60;
            // 
            // ClmT18
            // 
            this.ClmT18.DataPropertyName = "TERMINAL18";
            this.ClmT18.HeaderText = "番号18";
            this.ClmT18.Name = "ClmT18";
            this.ClmT18.Width = 60;
            // 
            // ClmAddress18
            // 
            this.ClmAddress18.DataPropertyName = "TERMINAL18ADDR";
            this.ClmAddress18.HeaderText = "アドレス18";
            this.ClmAddress18.Name = "ClmAddress18";
            this.ClmAddress18.Width = 60;
            // 
            // ClmDesc18
            // 
            this.ClmDesc18.DataPropertyName = "TERMINAL18DESC";
            this.ClmDesc18.HeaderText = "説明18";
            this.ClmDesc18.Name = "ClmDesc18";
            this.ClmDesc18.Width = 60;
            // 
            // ClmT19
            // 
            this.ClmT19.DataPropertyName = "TERMINAL19";
            this.ClmT19.HeaderText = "番号19";
            this.ClmT19.Name = "ClmT19";
            this.ClmT19.Width = 60;
            // 
            // ClmAddress19
            // 
            this.ClmAddress19.DataPropertyName = "TERMINAL19ADDR";
            this.ClmAddress19.HeaderText = "アドレス19";
            this.ClmAddress19.Name = "ClmAddress19";
            this.ClmAddress19.Width = 60;
            // 
            // ClmDesc19
            // 
            this.ClmDesc19.DataPropertyName = "TERMINAL19DESC";
            this.ClmDesc19.HeaderText = "説明19";
            this.ClmDesc19.Name = "ClmDesc19";
            this.ClmDesc19.Width = 60;
            // 
            // ClmT20
            // 
            this.ClmT20.DataPropertyName = "TERMINAL20";
            this.ClmT20.HeaderText = "番号20";
            this.ClmT20.Name = "ClmT20";
            this.ClmT20.Width = 60;
            // 
            // ClmAddress20
            // 
            this.ClmAddress20.DataPropertyName = "TERMINAL20ADDR";
            this.ClmAddress20.HeaderText = "アドレス20";
            this.ClmAddress20.Name = "ClmAddress20";
            this.ClmAddress20.Width = 60;
            // 
            // ClmDesc20
            // 
            this.ClmDesc20.DataPropertyName = "TERMINAL20DESC";
            this.ClmDesc20.HeaderText = "説明20";
            this.ClmDesc20.Name = "ClmDesc20";
            this.ClmDesc20.Width = 60;
            // 
            // ClmHandle
            // 
            this.ClmHandle.DataPropertyName = "HANDLE";
            dataGridViewCellStyle4.ForeColor = System.Drawing.Color.Silver;
            this.ClmHandle.DefaultCellStyle = dataGridViewCellStyle4;
            this.ClmHandle.HeaderText = "@Handle";
            this.ClmHandle.Name = "ClmHandle";
            this.ClmHandle.ReadOnly = true;
            this.ClmHandle.Visible = false;
            this.ClmHandle.Width = 50;
            // 
            // ClmPageNodeId
            // 
            this.ClmPageNodeId.DataPropertyName = "PAGENODEID";
            dataGridViewCellStyle5.ForeColor = System.Drawing.Color.Silver;
            this.ClmPageNodeId.DefaultCellStyle = dataGridViewCellStyle5;
            this.ClmPageNodeId.HeaderText = "@PageNodeId";
            this.ClmPageNodeId.Name = "ClmPageNodeId";
            this.ClmPageNodeId.ReadOnly = true;
            this.ClmPageNodeId.Visible = false;
            this.ClmPageNodeId.Width = 50;
            // 
            // btnReset
            // 
            this.btnReset.Location = new System.Drawing.Point(8, 65);
            this.btnReset.Name = "btnReset";
            this.btnReset.Size = new System.Drawing.Size(100, 50);
            this.btnReset.TabIndex = 1;
            this.btnReset.Text = "表示リセット";
            this.btnReset.UseVisualStyleBackColor = true;
            this.btnReset.Click += new System.EventHandler(this.btnReset_Click);
            // 
            // gboxDisplay
            // 
            this.gboxDisplay.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.gboxDisplay.BackColor = System.Drawing.SystemColors.Control;
            this.gboxDisplay.Controls.Add(this.chkAllAtt);
            this.gboxDisplay.Controls.Add(this.btnDisplayCancel);
            this.gboxDisplay.Controls.Add(this.btnDisplayOK);
            this.gboxDisplay.Controls.Add(this.gridDisplay);
            this.gboxDisplay.Location = new System.Drawing.Point(116, 2);
            this.gboxDisplay.Name = "gboxDisplay";
            this.gboxDisplay.Size = new System.Drawing.Size(321, 477);
            this.gboxDisplay.TabIndex = 1;
            this.gboxDisplay.TabStop = false;
            this.gboxDisplay.Text = "表示変更";
            this.gboxDisplay.Visible = false;
            // 
            // chkAllAtt
            // 
            this.chkAllAtt.AutoSize = true;
            this.chkAllAtt.Checked = true;
            this.chkAllAtt.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkAllAtt.Location = new System.Drawing.Point(146, 28);
            this.chkAllAtt.Name = "chkAllAtt";
            this.chkAllAtt.Size = new System.Drawing.Size(48, 16);
            this.chkAllAtt.TabIndex = 0;
            this.chkAllAtt.Text = "表示";
            this.chkAllAtt.UseVisualStyleBackColor = true;
            this.chkAllAtt.CheckedChanged += new System.EventHandler(this.chkAllAtt_CheckedChanged);
            // 
            // btnDisplayCancel
            // 
            this.btnDisplayCancel.Location = new System.Drawing.Point(231, 235);
            this.btnDisplayCancel.Name = "btnDisplayCancel";
            this.btnDisplayCancel.Size = new System.Drawing.Size(80, 30);
            this.btnDisplayCancel.TabIndex = 3;
            this.btnDisplayCancel.Text = "キャンセル";
            this.btnDisplayCancel.UseVisualStyleBackColor = true;
            this.btnDisplayCancel.Click += new System.EventHandler(this.btnDisplayCancel_Click);
            // 
            // btnDisplayOK
            // 
            this.btnDisplayOK.Location = new System.Drawing.Point(231, 199);
            this.btnDisplayOK.Name = "btnDisplayOK";
            this.btnDisplayOK.Size = new System.Drawing.Size(80, 30);
            this.btnDisplayOK.TabIndex = 2;
            this.btnDisplayOK.Text = "OK";
            this.btnDisplayOK.UseVisualStyleBackColor = true;
            this.btnDisplayOK.Click += new System.EventHandler(this.btnDisplayOK_Click);
            // 
            // gridDisplay
            // 
            this.gridDisplay.AllowUserToAddRows = false;
            this.gridDisplay.AllowUserToDeleteRows = false;
            this.gridDisplay.AllowUserToResizeRows = false;
            this.gridDisplay.AllowUserToResizeColumns = false;
            this.gridDisplay.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.gridDisplay.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gridDisplay.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ClmHeader,
            this.ClmVisible});
            this.gridDisplay.Location = new System.Drawing.Point(20, 24);
            this.gridDisplay.Name = "gridDisplay";
            this.gridDisplay.RowHeadersVisible = false;
            this.gridDisplay.RowTemplate.Height = this.gridDisplay.Font.Height + 10;
            this.gridDisplay.Size = new System.Drawing.Size(205, 450);
            this.gridDisplay.TabIndex = 1;
            // 
            // ClmHeader
            // 
            this.ClmHeader.HeaderText = "カラム名";
            this.ClmHeader.Name = "ClmHeader";
            this.ClmHeader.ReadOnly = true;
            this.ClmHeader.Width = 120;
            // 
            // ClmVisible
            // 
            this.ClmVisible.HeaderText = "表示";
            this.ClmVisible.Name = "ClmVisible";
            this.ClmVisible.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.ClmVisible.Width = 60;
            // 
            // btnExport
            // 
            this.btnExport.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnExport.Location = new System.Drawing.Point(8, 284);
            this.btnExport.Name = "btnExport";
            this.btnExport.Size = new System.Drawing.Size(100, 30);
            this.btnExport.TabIndex = 3;
            this.btnExport.Text = "エクスポート";
            this.btnExport.UseVisualStyleBackColor = true;
            this.btnExport.Click += new System.EventHandler(this.btnExport_Click);
            // 
            // btnImport
            // 
            this.btnImport.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnImport.Location = new System.Drawing.Point(8, 248);
            this.btnImport.Name = "btnImport";
            this.btnImport.Size = new System.Drawing.Size(100, 30);
            this.btnImport.TabIndex = 2;
            this.btnImport.Text = "インポート";
            this.btnImport.UseVisualStyleBackColor = true;
            this.btnImport.Click += new System.EventHandler(this.btnImport_Click);
            // 
            // FormEditMultiSymbol
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(1243, 483);
            this.Controls.Add(this.gboxDisplay);
            this.Controls.Add(this.pnlAll);
            this.MinimumSize = new System.Drawing.Size(1000, 500);
            this.Name = "FormEditMultiSymbol";
            this.Text = "一括属性編集";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormEditMultiSymbol_FormClosing);
            this.Load += new System.EventHandler(this.FormEditMultiSymbol_Load);
            this.pnlAll.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridEdit)).EndInit();
            this.gboxDisplay.ResumeLayout(false);
            this.gboxDisplay.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridDisplay)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.DataGridView gridEdit;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnDisplay;
        private System.Windows.Forms.Panel pnlAll;
        private System.Windows.Forms.GroupBox gboxDisplay;
        private System.Windows.Forms.Button btnDisplayCancel;
        private System.Windows.Forms.Button btnDisplayOK;
        private System.Windows.Forms.DataGridView gridDisplay;
        private System.Windows.Forms.Button btnReset;
        private System.Windows.Forms.CheckBox chkAllAtt;
        private System.Windows.Forms.DataGridViewTextBoxColumn ClmHeader;
        private System.Windows.Forms.DataGridViewCheckBoxColumn ClmVisible;
        private System.Windows.Forms.DataGridViewTextBoxColumn ClmAddress;
        private System.Windows.Forms.DataGridViewTextBoxColumn ClmPrimary;
        private System.Windows.Forms.DataGridViewTextBoxColumn ClmCategory;
        private System.Windows.Forms.DataGridViewTextBoxColumn ClmTag;
        private System.Windows.Forms.DataGridViewTextBoxColumn ClmLocation;
        private System.Windows.Forms.DataGridViewTextBoxColumn ClmMaker;
        private System.Windows.Forms.DataGridViewTextBoxColumn ClmCatalog;
        private System.Windows.Forms.DataGridViewTextBoxColumn ClmFamily;
        private System.Windows.Forms.DataGridViewTextBoxColumn ClmComment1;
        private System.Windows.Forms.DataGridViewTextBoxColumn ClmComment2;
        private System.Windows.Forms.DataGridViewTextBoxColumn ClmGroupNo;
        private System.Windows.Forms.DataGridViewTextBoxColumn ClmIndex;
        private System.Windows.Forms.DataGridViewTextBoxColumn ClmModel;
        private System.Windows.Forms.DataGridViewTextBoxColumn ClmCountA;
        private System.Windows.Forms.DataGridViewTextBoxColumn ClmCountB;
        private System.Windows.Forms.DataGridViewTextBoxColumn ClmPinList;
        private System.Windows.Forms.DataGridViewTextBoxColumn ClmModel2;
        private System.Windows.Forms.DataGridViewTextBoxColumn ClmCountA2;
        private System.Windows.Forms.DataGridViewTextBoxColumn ClmCountB2;
        private System.Windows.Forms.DataGridViewTextBoxColumn ClmPinList2;
        private System.Windows.Forms.DataGridViewTextBoxColumn ClmSpec;
        private System.Windows.Forms.DataGridViewTextBoxColumn ClmSpec1;
        private System.Windows.Forms.DataGridViewTextBoxColumn ClmSpec2;
        private System.Windows.Forms.DataGridViewTextBoxColumn ClmSpec3;
        private System.Windows.Forms.DataGridViewTextBoxColumn ClmSpec4;
        private System.Windows.Forms.DataGridViewTextBoxColumn ClmSpec5;
        private System.Windows.Forms.DataGridViewTextBoxColumn ClmUserDef01;
        private System.Windows.Forms.DataGridViewTextBoxColumn ClmUserDef02;
        private System.Windows.Forms.DataGridViewTextBoxColumn ClmUserDef03;
        private System.Windows.Forms.DataGridViewTextBoxColumn ClmUserDef04;
        private System.Windows.Forms.DataGridViewTextBoxColumn ClmUserDef05;
        private System.Windows.Forms.DataGridViewTextBoxColumn ClmUserDef06;
        private System.Windows.Forms.DataGridViewTextBoxColumn ClmUserDef07;
        private System.Windows.Forms.DataGridViewTextBoxColumn ClmUserDef08;
        private System.Windows.Forms.DataGridViewTextBoxColumn ClmUserDef09;
        private System.Windows.Forms.DataGridViewTextBoxColumn ClmUserDef10;
        private System.Windows.Forms.DataGridViewTextBoxColumn ClmUserDef11;
        private System.Windows.Forms.DataGridViewTextBoxColumn ClmUserDef12;
        private System.Windows.Forms.DataGridViewTextBoxColumn ClmUserDef13;
        private System.Windows.Forms.DataGridViewTextBoxColumn ClmUserDef14;
        private System.Windows.Forms.DataGridViewTextBoxColumn ClmUserDef15;
        private System.Windows.Forms.DataGridViewTextBoxColumn ClmT1;
        private System.Windows.Forms.DataGridViewTextBoxColumn ClmAddress1;
        private System.Windows.Forms.DataGridViewTextBoxColumn ClmDesc1;
        private System.Windows.Forms.DataGridViewTextBoxColumn ClmT2;
        private System.Windows.Forms.DataGridViewTextBoxColumn ClmAddress2;
        private System.Windows.Forms.DataGridViewTextBoxColumn ClmDesc2;
        private System.Windows.Forms.DataGridViewTextBoxColumn ClmT3;
        private System.Windows.Forms.DataGridViewTextBoxColumn ClmAddress3;
        private System.Windows.Forms.DataGridViewTextBoxColumn ClmDesc3;
        private System.Windows.Forms.DataGridViewTextBoxColumn ClmT4;
        private System.Windows.Forms.DataGridViewTextBoxColumn ClmAddress4;
        private System.Windows.Forms.DataGridViewTextBoxColumn ClmDesc4;
        private System.Windows.Forms.DataGridViewTextBoxColumn ClmT5;
        private System.Windows.Forms.DataGridViewTextBoxColumn ClmAddress5;
        private System.Windows.Forms.DataGridViewTextBoxColumn ClmDesc5;
        private System.Windows.Forms.DataGridViewTextBoxColumn ClmT6;
        private System.Windows.Forms.DataGridViewTextBoxColumn ClmAddress6;
        private System.Windows.Forms.DataGridViewTextBoxColumn ClmDesc6;
        private System.Windows.Forms.DataGridViewTextBoxColumn ClmT7;
        private System.Windows.Forms.DataGridViewTextBoxColumn ClmAddress7;
        private System.Windows.Forms.DataGridViewTextBoxColumn ClmDesc7;
        private System.Windows.Forms.DataGridViewTextBoxColumn ClmT8;
        private System.Windows.Forms.DataGridViewTextBoxColumn ClmAddress8;
        private System.Windows.Forms.DataGridViewTextBoxColumn ClmDesc8;
        private System.Windows.Forms.DataGridViewTextBoxColumn ClmT9;
        private System.Windows.Forms.DataGridViewTextBoxColumn ClmAddress9;
        private System.Windows.Forms.DataGridViewTextBoxColumn ClmDesc9;
        private System.Windows.Forms.DataGridViewTextBoxColumn ClmT10;
        private System.Windows.Forms.DataGridViewTextBoxColumn ClmAddress10;
        private System.Windows.Forms.DataGridViewTextBoxColumn ClmDesc10;
        private System.Windows.Forms.DataGridViewTextBoxColumn ClmT11;
        private System.Windows.Forms.DataGridViewTextBoxColumn ClmAddress11;
        private System.Windows.Forms.DataGridViewTextBoxColumn ClmDesc11;
        private System.Windows.Forms.DataGridViewTextBoxColumn ClmT12;
        private System.Windows.Forms.DataGridViewTextBoxColumn ClmAddress12;
        private System.Windows.Forms.DataGridViewTextBoxColumn ClmDesc12;
        private System.Windows.Forms.DataGridViewTextBoxColumn ClmT13;
        private System.Windows.Forms.DataGridViewTextBoxColumn ClmAddress13;
        private System.Windows.Forms.DataGridViewTextBoxColumn ClmDesc13;
        private System.Windows.Forms.DataGridViewTextBoxColumn ClmT14;
        private System.Windows.Forms.DataGridViewTextBoxColumn ClmAddress14;
        private System.Windows.Forms.DataGridViewTextBoxColumn ClmDesc14;
        private System.Windows.Forms.DataGridViewTextBoxColumn ClmT15;
        private System.Windows.Forms.DataGridViewTextBoxColumn ClmAddress15;
        private System.Windows.Forms.DataGridViewTextBoxColumn ClmDesc15;
        private System.Windows.Forms.DataGridViewTextBoxColumn ClmT16;
        private System.Windows.Forms.DataGridViewTextBoxColumn ClmAddress16;
        private System.Windows.Forms.DataGridViewTextBoxColumn ClmDesc16;
        private System.Windows.Forms.DataGridViewTextBoxColumn ClmT17;
        private System.Windows.Forms.DataGridViewTextBoxColumn ClmAddress17;
        private System.Windows.Forms.DataGridViewTextBoxColumn ClmDesc17;
        private System.Windows.Forms.DataGridViewTextBoxColumn ClmT18;
        private System.Windows.Forms.DataGridViewTextBoxColumn ClmAddress18;
        private System.Windows.Forms.DataGridViewTextBoxColumn ClmDesc18;
        private System.Windows.Forms.DataGridViewTextBoxColumn ClmT19;
        private System.Windows.Forms.DataGridViewTextBoxColumn ClmAddress19;
        private System.Windows.Forms.DataGridViewTextBoxColumn ClmDesc19;
        private System.Windows.Forms.DataGridViewTextBoxColumn ClmT20;
        private System.Windows.Forms.DataGridViewTextBoxColumn ClmAddress20;
        private System.Windows.Forms.DataGridViewTextBoxColumn ClmDesc20;
        private System.Windows.Forms.DataGridViewTextBoxColumn ClmHandle;
        private System.Windows.Forms.DataGridViewTextBoxColumn ClmPageNodeId;
        private System.Windows.Forms.CheckBox chkReflectParentToChild;
        private System.Windows.Forms.Button btnExport;
        private System.Windows.Forms.Button btnImport;
    }
}
