namespace EVNETO.Catalog
{
    partial class FormCatalog : System.Windows.Forms.Form
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.splitContainerLeft = new System.Windows.Forms.SplitContainer();
            this.buttonDelMain = new System.Windows.Forms.Button();
            this.buttonAddMainItem = new System.Windows.Forms.Button();
            this.labelMain = new System.Windows.Forms.Label();
            this.gridMain = new System.Windows.Forms.DataGridView();
            this.buttonDelOption = new System.Windows.Forms.Button();
            this.buttonAddOption = new System.Windows.Forms.Button();
            this.labelOption = new System.Windows.Forms.Label();
            this.gridOption = new System.Windows.Forms.DataGridView();
            this.listBoxAssembly = new System.Windows.Forms.ListBox();
            this.splitContainerMain = new System.Windows.Forms.SplitContainer();
            this.buttonCancelEdit = new System.Windows.Forms.Button();
            this.buttonUpdate = new System.Windows.Forms.Button();
            this.buttonEdit = new System.Windows.Forms.Button();
            this.buttonGroupMenu = new System.Windows.Forms.Button();
            this.comboBoxGroup = new System.Windows.Forms.ComboBox();
            this.labelGroup = new System.Windows.Forms.Label();
            this.splitContainerRight = new System.Windows.Forms.SplitContainer();
            this.buttonDelAssembly = new System.Windows.Forms.Button();
            this.buttonRenameAssembly = new System.Windows.Forms.Button();
            this.buttonCopyAssembly = new System.Windows.Forms.Button();
            this.buttonAddAssembly = new System.Windows.Forms.Button();
            this.labelModule = new System.Windows.Forms.Label();
            this.buttonRemoveItem = new System.Windows.Forms.Button();
            this.buttonSave = new System.Windows.Forms.Button();
            this.buttonClose = new System.Windows.Forms.Button();
            this.labelModuleDetail = new System.Windows.Forms.Label();
            this.gridParts = new System.Windows.Forms.DataGridView();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerLeft)).BeginInit();
            this.splitContainerLeft.Panel1.SuspendLayout();
            this.splitContainerLeft.Panel2.SuspendLayout();
            this.splitContainerLeft.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridMain)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridOption)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerMain)).BeginInit();
            this.splitContainerMain.Panel1.SuspendLayout();
            this.splitContainerMain.Panel2.SuspendLayout();
            this.splitContainerMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerRight)).BeginInit();
            this.splitContainerRight.Panel1.SuspendLayout();
            this.splitContainerRight.Panel2.SuspendLayout();
            this.splitContainerRight.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridParts)).BeginInit();
            this.SuspendLayout();
            // 
            // splitContainerLeft
            // 
            this.splitContainerLeft.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.splitContainerLeft.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.splitContainerLeft.Location = new System.Drawing.Point(4, 41);
            this.splitContainerLeft.Margin = new System.Windows.Forms.Padding(4);
            this.splitContainerLeft.Name = "splitContainerLeft";
            this.splitContainerLeft.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainerLeft.Panel1
            // 
            this.splitContainerLeft.Panel1.Controls.Add(this.buttonDelMain);
            this.splitContainerLeft.Panel1.Controls.Add(this.buttonAddMainItem);
            this.splitContainerLeft.Panel1.Controls.Add(this.labelMain);
            this.splitContainerLeft.Panel1.Controls.Add(this.gridMain);
            // 
            // splitContainerLeft.Panel2
            // 
            this.splitContainerLeft.Panel2.Controls.Add(this.buttonDelOption);
            this.splitContainerLeft.Panel2.Controls.Add(this.buttonAddOption);
            this.splitContainerLeft.Panel2.Controls.Add(this.labelOption);
            this.splitContainerLeft.Panel2.Controls.Add(this.gridOption);
            this.splitContainerLeft.Size = new System.Drawing.Size(864, 759);
            this.splitContainerLeft.SplitterDistance = 507;
            this.splitContainerLeft.SplitterWidth = 5;
            this.splitContainerLeft.TabIndex = 7;
            // 
            // buttonDelMain
            // 
            this.buttonDelMain.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonDelMain.Location = new System.Drawing.Point(729, 4);
            this.buttonDelMain.Margin = new System.Windows.Forms.Padding(4);
            this.buttonDelMain.Name = "buttonDelMain";
            this.buttonDelMain.Size = new System.Drawing.Size(54, 29);
            this.buttonDelMain.TabIndex = 2;
            this.buttonDelMain.Text = "削除";
            this.buttonDelMain.UseVisualStyleBackColor = true;
            this.buttonDelMain.Click += new System.EventHandler(this.buttonDelMain_Click);
            // 
            // buttonAddMainItem
            // 
            this.buttonAddMainItem.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonAddMainItem.Location = new System.Drawing.Point(790, 4);
            this.buttonAddMainItem.Margin = new System.Windows.Forms.Padding(4);
            this.buttonAddMainItem.Name = "buttonAddMainItem";
            this.buttonAddMainItem.Size = new System.Drawing.Size(69, 29);
            this.buttonAddMainItem.TabIndex = 3;
            this.buttonAddMainItem.Text = "追加→";
            this.buttonAddMainItem.UseVisualStyleBackColor = true;
            this.buttonAddMainItem.Click += new System.EventHandler(this.buttonAddMainItem_Click);
            // 
            // labelMain
            // 
            this.labelMain.AutoSize = true;
            this.labelMain.Location = new System.Drawing.Point(4, 10);
            this.labelMain.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.labelMain.Name = "labelMain";
            this.labelMain.Size = new System.Drawing.Size(31, 15);
            this.labelMain.TabIndex = 0;
            this.labelMain.Text = "製品";
            // 
            // gridMain
            // 
            this.gridMain.AllowUserToAddRows = false;
            this.gridMain.AllowUserToDeleteRows = false;
            this.gridMain.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gridMain.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gridMain.Location = new System.Drawing.Point(4, 40);
            this.gridMain.Margin = new System.Windows.Forms.Padding(4);
            this.gridMain.MultiSelect = false;
            this.gridMain.Name = "gridMain";
            this.gridMain.ReadOnly = true;
            this.gridMain.RowHeadersWidth = 20;
            this.gridMain.RowTemplate.Height = 16;
            this.gridMain.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.gridMain.Size = new System.Drawing.Size(855, 461);
            this.gridMain.TabIndex = 1;
            this.gridMain.SelectionChanged += new System.EventHandler(this.gridSorce_SelectionChanged);
            this.gridMain.MouseMove += new System.Windows.Forms.MouseEventHandler(this.gridSorce_MouseMove);
            // 
            // buttonDelOption
            // 
            this.buttonDelOption.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonDelOption.Location = new System.Drawing.Point(729, 4);
            this.buttonDelOption.Margin = new System.Windows.Forms.Padding(4);
            this.buttonDelOption.Name = "buttonDelOption";
            this.buttonDelOption.Size = new System.Drawing.Size(54, 29);
            this.buttonDelOption.TabIndex = 2;
            this.buttonDelOption.Text = "削除";
            this.buttonDelOption.UseVisualStyleBackColor = true;
            this.buttonDelOption.Click += new System.EventHandler(this.buttonDelOption_Click);
            // 
            // buttonAddOption
            // 
            this.buttonAddOption.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonAddOption.Location = new System.Drawing.Point(790, 4);
            this.buttonAddOption.Margin = new System.Windows.Forms.Padding(4);
            this.buttonAddOption.Name = "buttonAddOption";
            this.buttonAddOption.Size = new System.Drawing.Size(69, 29);
            this.buttonAddOption.TabIndex = 3;
            this.buttonAddOption.Text = "追加→";
            this.buttonAddOption.UseVisualStyleBackColor = true;
            this.buttonAddOption.Click += new System.EventHandler(this.buttonAddOption_Click);
            // 
            // labelOption
            // 
            this.labelOption.AutoSize = true;
            this.labelOption.Location = new System.Drawing.Point(4, 10);
            this.labelOption.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.labelOption.Name = "labelOption";
            this.labelOption.Size = new System.Drawing.Size(43, 15);
            this.labelOption.TabIndex = 0;
            this.labelOption.Text = "付属品";
            // 
            // gridOption
            // 
            this.gridOption.AllowUserToAddRows = false;
            this.gridOption.AllowUserToDeleteRows = false;
            this.gridOption.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gridOption.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gridOption.Location = new System.Drawing.Point(4, 40);
            this.gridOption.Margin = new System.Windows.Forms.Padding(4);
            this.gridOption.Name = "gridOption";
            this.gridOption.ReadOnly = true;
            this.gridOption.RowHeadersWidth = 20;
            this.gridOption.RowTemplate.Height = 16;
            this.gridOption.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.gridOption.Size = new System.Drawing.Size(855, 202);
            this.gridOption.TabIndex = 1;
            this.gridOption.SelectionChanged += new System.EventHandler(this.gridOption_SelectionChanged);
            this.gridOption.MouseMove += new System.Windows.Forms.MouseEventHandler(this.gridSorce_MouseMove);
            // 
            // listBoxAssembly
            // 
            this.listBoxAssembly.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.listBoxAssembly.FormattingEnabled = true;
            this.listBoxAssembly.ItemHeight = 15;
            this.listBoxAssembly.Location = new System.Drawing.Point(4, 41);
            this.listBoxAssembly.Margin = new System.Windows.Forms.Padding(4);
            this.listBoxAssembly.Name = "listBoxAssembly";
            this.listBoxAssembly.Size = new System.Drawing.Size(354, 154);
            this.listBoxAssembly.TabIndex = 1;
            this.listBoxAssembly.SelectedValueChanged += new System.EventHandler(this.listBoxAssembly_SelectedValueChanged);
            this.listBoxAssembly.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.listBoxAssembly_MouseDoubleClick);
            // 
            // splitContainerMain
            // 
            this.splitContainerMain.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.splitContainerMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainerMain.Location = new System.Drawing.Point(0, 0);
            this.splitContainerMain.Margin = new System.Windows.Forms.Padding(4);
            this.splitContainerMain.Name = "splitContainerMain";
            // 
            // splitContainerMain.Panel1
            // 
            this.splitContainerMain.Panel1.Controls.Add(this.buttonCancelEdit);
            this.splitContainerMain.Panel1.Controls.Add(this.buttonUpdate);
            this.splitContainerMain.Panel1.Controls.Add(this.buttonEdit);
            this.splitContainerMain.Panel1.Controls.Add(this.buttonGroupMenu);
            this.splitContainerMain.Panel1.Controls.Add(this.comboBoxGroup);
            this.splitContainerMain.Panel1.Controls.Add(this.labelGroup);
            this.splitContainerMain.Panel1.Controls.Add(this.splitContainerLeft);
            this.splitContainerMain.Panel1MinSize = 300;
            // 
            // splitContainerMain.Panel2
            // 
            this.splitContainerMain.Panel2.Controls.Add(this.splitContainerRight);
            this.splitContainerMain.Panel2MinSize = 300;
            this.splitContainerMain.Size = new System.Drawing.Size(1247, 799);
            this.splitContainerMain.SplitterDistance = 873;
            this.splitContainerMain.SplitterWidth = 5;
            this.splitContainerMain.TabIndex = 0;
            // 
            // buttonCancelEdit
            // 
            this.buttonCancelEdit.Location = new System.Drawing.Point(470, 6);
            this.buttonCancelEdit.Margin = new System.Windows.Forms.Padding(4);
            this.buttonCancelEdit.Name = "buttonCancelEdit";
            this.buttonCancelEdit.Size = new System.Drawing.Size(88, 29);
            this.buttonCancelEdit.TabIndex = 6;
            this.buttonCancelEdit.Text = "キャンセル";
            this.buttonCancelEdit.UseVisualStyleBackColor = true;
            this.buttonCancelEdit.Click += new System.EventHandler(this.buttonCancelEdit_Click);
            // 
            // buttonUpdate
            // 
            this.buttonUpdate.Location = new System.Drawing.Point(376, 6);
            this.buttonUpdate.Margin = new System.Windows.Forms.Padding(4);
            this.buttonUpdate.Name = "buttonUpdate";
            this.buttonUpdate.Size = new System.Drawing.Size(88, 29);
            this.buttonUpdate.TabIndex = 5;
            this.buttonUpdate.Text = "更新";
            this.buttonUpdate.UseVisualStyleBackColor = true;
            this.buttonUpdate.Click += new System.EventHandler(this.buttonUpdate_Click);
            // 
            // buttonEdit
            // 
            this.buttonEdit.Location = new System.Drawing.Point(281, 6);
            this.buttonEdit.Margin = new System.Windows.Forms.Padding(4);
            this.buttonEdit.Name = "buttonEdit";
            this.buttonEdit.Size = new System.Drawing.Size(88, 29);
            this.buttonEdit.TabIndex = 4;
            this.buttonEdit.Text = "編集開始";
            this.buttonEdit.UseVisualStyleBackColor = true;
            this.buttonEdit.Click += new System.EventHandler(this.buttonEdit_Click);
            // 
            // buttonGroupMenu
            // 
            this.buttonGroupMenu.Location = new System.Drawing.Point(239, 6);
            this.buttonGroupMenu.Margin = new System.Windows.Forms.Padding(4);
            this.buttonGroupMenu.Name = "buttonGroupMenu";
            this.buttonGroupMenu.Size = new System.Drawing.Size(35, 29);
            this.buttonGroupMenu.TabIndex = 3;
            this.buttonGroupMenu.Text = "☰";
            this.buttonGroupMenu.UseVisualStyleBackColor = true;
            this.buttonGroupMenu.Click += new System.EventHandler(this.buttonMenu_Click);
            // 
            // comboBoxGroup
            // 
            this.comboBoxGroup.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxGroup.FormattingEnabled = true;
            this.comboBoxGroup.Location = new System.Drawing.Point(66, 9);
            this.comboBoxGroup.Margin = new System.Windows.Forms.Padding(4);
            this.comboBoxGroup.Name = "comboBoxGroup";
            this.comboBoxGroup.Size = new System.Drawing.Size(165, 23);
            this.comboBoxGroup.TabIndex = 2;
            this.comboBoxGroup.SelectedIndexChanged += new System.EventHandler(this.comboBoxGroup_SelectedIndexChanged);
            // 
            // labelGroup
            // 
            this.labelGroup.AutoSize = true;
            this.labelGroup.Location = new System.Drawing.Point(9, 15);
            this.labelGroup.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.labelGroup.Name = "labelGroup";
            this.labelGroup.Size = new System.Drawing.Size(42, 15);
            this.labelGroup.TabIndex = 1;
            this.labelGroup.Text = "グループ";
            // 
            // splitContainerRight
            // 
            this.splitContainerRight.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainerRight.Location = new System.Drawing.Point(0, 0);
            this.splitContainerRight.Margin = new System.Windows.Forms.Padding(4);
            this.splitContainerRight.Name = "splitContainerRight";
            this.splitContainerRight.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainerRight.Panel1
            // 
            this.splitContainerRight.Panel1.Controls.Add(this.buttonDelAssembly);
            this.splitContainerRight.Panel1.Controls.Add(this.buttonRenameAssembly);
            this.splitContainerRight.Panel1.Controls.Add(this.buttonCopyAssembly);
            this.splitContainerRight.Panel1.Controls.Add(this.buttonAddAssembly);
            this.splitContainerRight.Panel1.Controls.Add(this.labelModule);
            this.splitContainerRight.Panel1.Controls.Add(this.listBoxAssembly);
            // 
            // splitContainerRight.Panel2
            // 
            this.splitContainerRight.Panel2.Controls.Add(this.buttonRemoveItem);
            this.splitContainerRight.Panel2.Controls.Add(this.buttonSave);
            this.splitContainerRight.Panel2.Controls.Add(this.buttonClose);
            this.splitContainerRight.Panel2.Controls.Add(this.labelModuleDetail);
            this.splitContainerRight.Panel2.Controls.Add(this.gridParts);
            this.splitContainerRight.Size = new System.Drawing.Size(367, 797);
            this.splitContainerRight.SplitterDistance = 199;
            this.splitContainerRight.SplitterWidth = 5;
            this.splitContainerRight.TabIndex = 0;
            // 
            // buttonDelAssembly
            // 
            this.buttonDelAssembly.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)));
            this.buttonDelAssembly.Location = new System.Drawing.Point(272, 9);
            this.buttonDelAssembly.Margin = new System.Windows.Forms.Padding(4);
            this.buttonDelAssembly.Name = "buttonDelAssembly";
            this.buttonDelAssembly.Size = new System.Drawing.Size(54, 29);
            this.buttonDelAssembly.TabIndex = 5;
            this.buttonDelAssembly.Text = "削除";
            this.buttonDelAssembly.UseVisualStyleBackColor = true;
            this.buttonDelAssembly.Click += new System.EventHandler(this.buttonDelAssembly_Click);
            // 
            // buttonRenameAssembly
            // 
            this.buttonRenameAssembly.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)));
            this.buttonRenameAssembly.Location = new System.Drawing.Point(192, 9);
            this.buttonRenameAssembly.Margin = new System.Windows.Forms.Padding(4);
            this.buttonRenameAssembly.Name = "buttonRenameAssembly";
            this.buttonRenameAssembly.Size = new System.Drawing.Size(76, 29);
            this.buttonRenameAssembly.TabIndex = 3;
            this.buttonRenameAssembly.Text = "名前変更";
            this.buttonRenameAssembly.UseVisualStyleBackColor = true;
            this.buttonRenameAssembly.Click += new System.EventHandler(this.buttonRenameAssembly_Click);
            // 
            // buttonCopyAssembly
            // 
            this.buttonCopyAssembly.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)));
            this.buttonCopyAssembly.Location = new System.Drawing.Point(118, 9);
            this.buttonCopyAssembly.Margin = new System.Windows.Forms.Padding(4);
            this.buttonCopyAssembly.Name = "buttonCopyAssembly";
            this.buttonCopyAssembly.Size = new System.Drawing.Size(70, 29);
            this.buttonCopyAssembly.TabIndex = 4;
            this.buttonCopyAssembly.Text = "コピー";
            this.buttonCopyAssembly.UseVisualStyleBackColor = true;
            this.buttonCopyAssembly.Click += new System.EventHandler(this.buttonCopyAssembly_Click);
            // 
            // buttonAddAssembly
            // 
            this.buttonAddAssembly.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)));
            this.buttonAddAssembly.Location = new System.Drawing.Point(60, 9);
            this.buttonAddAssembly.Margin = new System.Windows.Forms.Padding(4);
            this.buttonAddAssembly.Name = "buttonAddAssembly";
            this.buttonAddAssembly.Size = new System.Drawing.Size(54, 29);
            this.buttonAddAssembly.TabIndex = 2;
            this.buttonAddAssembly.Text = "作成";
            this.buttonAddAssembly.UseVisualStyleBackColor = true;
            this.buttonAddAssembly.Click += new System.EventHandler(this.buttonAddAssembly_Click);
            // 
            // labelModule
            // 
            this.labelModule.AutoSize = true;
            this.labelModule.Location = new System.Drawing.Point(4, 15);
            this.labelModule.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.labelModule.Name = "labelModule";
            this.labelModule.Size = new System.Drawing.Size(52, 15);
            this.labelModule.TabIndex = 0;
            this.labelModule.Text = "アセンブリ";
            // 
            // buttonRemoveItem
            // 
            this.buttonRemoveItem.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonRemoveItem.Location = new System.Drawing.Point(309, 5);
            this.buttonRemoveItem.Margin = new System.Windows.Forms.Padding(4);
            this.buttonRemoveItem.Name = "buttonRemoveItem";
            this.buttonRemoveItem.Size = new System.Drawing.Size(54, 29);
            this.buttonRemoveItem.TabIndex = 2;
            this.buttonRemoveItem.Text = "除去";
            this.buttonRemoveItem.UseVisualStyleBackColor = true;
            this.buttonRemoveItem.Click += new System.EventHandler(this.buttonRemoveItem_Click);
            // 
            // buttonSave
            // 
            this.buttonSave.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonSave.Location = new System.Drawing.Point(183, 554);
            this.buttonSave.Margin = new System.Windows.Forms.Padding(4);
            this.buttonSave.Name = "buttonSave";
            this.buttonSave.Size = new System.Drawing.Size(88, 29);
            this.buttonSave.TabIndex = 3;
            this.buttonSave.Text = "保存";
            this.buttonSave.UseVisualStyleBackColor = true;
            this.buttonSave.Click += new System.EventHandler(this.buttonSave_Click);
            // 
            // buttonClose
            // 
            this.buttonClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonClose.Location = new System.Drawing.Point(275, 554);
            this.buttonClose.Margin = new System.Windows.Forms.Padding(4);
            this.buttonClose.Name = "buttonClose";
            this.buttonClose.Size = new System.Drawing.Size(88, 29);
            this.buttonClose.TabIndex = 4;
            this.buttonClose.Text = "閉じる";
            this.buttonClose.UseVisualStyleBackColor = true;
            this.buttonClose.Click += new System.EventHandler(this.buttonClose_Click);
            // 
            // labelModuleDetail
            // 
            this.labelModuleDetail.AutoSize = true;
            this.labelModuleDetail.Location = new System.Drawing.Point(4, 11);
            this.labelModuleDetail.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.labelModuleDetail.Name = "labelModuleDetail";
            this.labelModuleDetail.Size = new System.Drawing.Size(34, 15);
            this.labelModuleDetail.TabIndex = 0;
            this.labelModuleDetail.Text = "パーツ";
            // 
            // gridParts
            // 
            this.gridParts.AllowDrop = true;
            this.gridParts.AllowUserToAddRows = false;
            this.gridParts.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gridParts.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gridParts.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.gridParts.Location = new System.Drawing.Point(4, 41);
            this.gridParts.Margin = new System.Windows.Forms.Padding(4);
            this.gridParts.Name = "gridParts";
            this.gridParts.RowHeadersVisible = false;
            this.gridParts.RowTemplate.Height = 16;
            this.gridParts.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.gridParts.Size = new System.Drawing.Size(359, 509);
            this.gridParts.TabIndex = 1;
            this.gridParts.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.gridParts_CellDoubleClick);
            this.gridParts.DragDrop += new System.Windows.Forms.DragEventHandler(this.gridParts_DragDrop);
            this.gridParts.DragEnter += new System.Windows.Forms.DragEventHandler(this.gridParts_DragEnter);
            // 
            // FormCatalog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.buttonClose;
            this.ClientSize = new System.Drawing.Size(1247, 799);
            this.Controls.Add(this.splitContainerMain);
            this.Margin = new System.Windows.Forms.Padding(4);
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(989, 490);
            this.Name = "FormCatalog";
            this.ShowIcon = false;
            this.Text = "カタログ";
            this.splitContainerLeft.Panel1.ResumeLayout(false);
            this.splitContainerLeft.Panel1.PerformLayout();
            this.splitContainerLeft.Panel2.ResumeLayout(false);
            this.splitContainerLeft.Panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerLeft)).EndInit();
            this.splitContainerLeft.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridMain)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridOption)).EndInit();
            this.splitContainerMain.Panel1.ResumeLayout(false);
            this.splitContainerMain.Panel1.PerformLayout();
            this.splitContainerMain.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerMain)).EndInit();
            this.splitContainerMain.ResumeLayout(false);
            this.splitContainerRight.Panel1.ResumeLayout(false);
            this.splitContainerRight.Panel1.PerformLayout();
            this.splitContainerRight.Panel2.ResumeLayout(false);
            this.splitContainerRight.Panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerRight)).EndInit();
            this.splitContainerRight.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridParts)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.SplitContainer splitContainerLeft;
        private System.Windows.Forms.DataGridView gridMain;
        private System.Windows.Forms.Label labelOption;
        private System.Windows.Forms.DataGridView gridOption;
        private System.Windows.Forms.Button buttonAddMainItem;
        private System.Windows.Forms.Label labelMain;
        private System.Windows.Forms.Button buttonAddOption;
        private System.Windows.Forms.ListBox listBoxAssembly;
        private System.Windows.Forms.SplitContainer splitContainerMain;
        private System.Windows.Forms.SplitContainer splitContainerRight;
        private System.Windows.Forms.DataGridView gridParts;
        private System.Windows.Forms.Button buttonDelAssembly;
        private System.Windows.Forms.Button buttonAddAssembly;
        private System.Windows.Forms.Label labelModule;
        private System.Windows.Forms.Button buttonSave;
        private System.Windows.Forms.Button buttonClose;
        private System.Windows.Forms.Label labelModuleDetail;
        private System.Windows.Forms.Button buttonRemoveItem;
        private System.Windows.Forms.Button buttonCopyAssembly;
        private System.Windows.Forms.Button buttonRenameAssembly;
        private System.Windows.Forms.ComboBox comboBoxGroup;
        private System.Windows.Forms.Label labelGroup;
        private System.Windows.Forms.Button buttonGroupMenu;
        private System.Windows.Forms.Button buttonDelMain;
        private System.Windows.Forms.Button buttonDelOption;
        private System.Windows.Forms.Button buttonCancelEdit;
        private System.Windows.Forms.Button buttonUpdate;
        private System.Windows.Forms.Button buttonEdit;

    }
}
