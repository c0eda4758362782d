namespace EVNETO.GUI
{
    partial class FormWizardProject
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

        private void InitializeComponent()
        {
            this.panel1 = new System.Windows.Forms.Panel();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.buttonNext = new System.Windows.Forms.Button();
            this.buttonPrevious = new System.Windows.Forms.Button();
            this.wizardFolderBrowser = new System.Windows.Forms.FolderBrowserDialog();
            this.LoadToProjectManager = new System.Windows.Forms.TabPage();
            this.checkBoxShowUpWizardOnStartup = new System.Windows.Forms.CheckBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.tabFinish = new System.Windows.Forms.TabPage();
            this.labelFinishDescription = new System.Windows.Forms.Label();
            this.labelFinishTitle = new System.Windows.Forms.Label();
            this.tabComfirmNext = new System.Windows.Forms.TabPage();
            this.labelComfirmNextDescription = new System.Windows.Forms.Label();
            this.labelComfirmNextTitle = new System.Windows.Forms.Label();
            this.tabConfirmFolder = new System.Windows.Forms.TabPage();
            this.textBoxConfirmFolderFolderName = new System.Windows.Forms.TextBox();
            this.textBoxConfirmFolderType = new System.Windows.Forms.TextBox();
            this.labelConfirmFolderFolderName = new System.Windows.Forms.Label();
            this.labelConfirmFolderType = new System.Windows.Forms.Label();
            this.labelConfirmFolderDescription = new System.Windows.Forms.Label();
            this.labelConfirmFolderTitle = new System.Windows.Forms.Label();
            this.tabConfirmLayout = new System.Windows.Forms.TabPage();
            this.dataGridViewConfirmLayoutTitleBlock = new System.Windows.Forms.DataGridView();
            this.dataGridViewTextBoxColumn3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.textBoxConfirmLayoutScale2 = new System.Windows.Forms.TextBox();
            this.textBoxConfirmLayoutScale1 = new System.Windows.Forms.TextBox();
            this.textBoxConfirmLayoutZuwaku = new System.Windows.Forms.TextBox();
            this.textBoxConfirmLayoutPageName = new System.Windows.Forms.TextBox();
            this.textBoxConfirmLayoutType = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.labelConfirmLayoutTitleBlock = new System.Windows.Forms.Label();
            this.labelConfirmLayoutScale1 = new System.Windows.Forms.Label();
            this.labelConfirmLayoutZuwaku = new System.Windows.Forms.Label();
            this.labelConfirmLayoutPageName = new System.Windows.Forms.Label();
            this.labelConfirmLayoutType = new System.Windows.Forms.Label();
            this.labelConfirmLayoutDescription = new System.Windows.Forms.Label();
            this.labelConfirmLayoutTitle = new System.Windows.Forms.Label();
            this.tabConfirmCircuit = new System.Windows.Forms.TabPage();
            this.dataGridViewConfirmCircuitTitleBlock = new System.Windows.Forms.DataGridView();
            this.dataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.textBoxConfirmCircuitZuwaku = new System.Windows.Forms.TextBox();
            this.textBoxConfirmCircuitPageName = new System.Windows.Forms.TextBox();
            this.textBoxConfirmCircuitType = new System.Windows.Forms.TextBox();
            this.labelConfirmCircuitTitleBlock = new System.Windows.Forms.Label();
            this.labelConfirmCircuitZuwaku = new System.Windows.Forms.Label();
            this.labelConfirmCircuitPageName = new System.Windows.Forms.Label();
            this.labelConfirmCircuitType = new System.Windows.Forms.Label();
            this.labelConfirmCircuitDescription = new System.Windows.Forms.Label();
            this.labelConfirmCircuitTitle = new System.Windows.Forms.Label();
            this.tabInputTitleBlock = new System.Windows.Forms.TabPage();
            this.dataGridViewTitleBlock = new System.Windows.Forms.DataGridView();
            this.ColumnTag = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnData = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.labelInputTitleBlockDescription = new System.Windows.Forms.Label();
            this.labelInputTitleBlockTitle = new System.Windows.Forms.Label();
            this.tabInputScale = new System.Windows.Forms.TabPage();
            this.textBoxScale2 = new System.Windows.Forms.TextBox();
            this.textBoxScale1 = new System.Windows.Forms.TextBox();
            this.labelScale2 = new System.Windows.Forms.Label();
            this.labelScale1 = new System.Windows.Forms.Label();
            this.labelInputScaleDescription = new System.Windows.Forms.Label();
            this.labelInputScaleTitle = new System.Windows.Forms.Label();
            this.tabSelectZuwaku = new System.Windows.Forms.TabPage();
            this.comboBoxZuwaku = new System.Windows.Forms.ComboBox();
            this.labelZuwaku = new System.Windows.Forms.Label();
            this.labelSelectZuwakuDescription = new System.Windows.Forms.Label();
            this.labelSelectZuwakuTitle = new System.Windows.Forms.Label();
            this.tabInputFolder = new System.Windows.Forms.TabPage();
            this.textBoxFolderName = new System.Windows.Forms.TextBox();
            this.labelFolderName = new System.Windows.Forms.Label();
            this.labelInputFolderDescription = new System.Windows.Forms.Label();
            this.labelInputFolderTitle = new System.Windows.Forms.Label();
            this.tabInputPage = new System.Windows.Forms.TabPage();
            this.textBoxPageName = new System.Windows.Forms.TextBox();
            this.labelPageName = new System.Windows.Forms.Label();
            this.labelInputPageDescription = new System.Windows.Forms.Label();
            this.labelInputPageTitle = new System.Windows.Forms.Label();
            this.tabSelectType = new System.Windows.Forms.TabPage();
            this.buttonNewProject = new System.Windows.Forms.Button();
            this.radioButtonInitial = new System.Windows.Forms.RadioButton();
            this.radioButtonFolder = new System.Windows.Forms.RadioButton();
            this.radioButtonLayout = new System.Windows.Forms.RadioButton();
            this.radioButtonCircuit = new System.Windows.Forms.RadioButton();
            this.labelSelectTypeDescription = new System.Windows.Forms.Label();
            this.labelSelectTypeTitle = new System.Windows.Forms.Label();
            this.tabInputProject = new System.Windows.Forms.TabPage();
            this.dataGridViewProjectTitleBlock = new System.Windows.Forms.DataGridView();
            this.ColumnProjectTag = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnProjectData = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.button_Browser = new System.Windows.Forms.Button();
            this.textBoxProjectFolder = new System.Windows.Forms.TextBox();
            this.textBoxProjectName = new System.Windows.Forms.TextBox();
            this.labelProjectFolder = new System.Windows.Forms.Label();
            this.labelProjectName = new System.Windows.Forms.Label();
            this.labelInputProjectDescription = new System.Windows.Forms.Label();
            this.labelInputProjectTitle = new System.Windows.Forms.Label();
            this.tubSelectMode = new System.Windows.Forms.TabPage();
            this.radioButtonInitialSelected = new System.Windows.Forms.RadioButton();
            this.radioButtonEditProject = new System.Windows.Forms.RadioButton();
            this.radioButtonNewProject = new System.Windows.Forms.RadioButton();
            this.label7 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.tabWelcome = new System.Windows.Forms.TabPage();
            this.labelWelcomeDescription = new System.Windows.Forms.Label();
            this.labelWelcomeTitle = new System.Windows.Forms.Label();
            this.tabWizard = new System.Windows.Forms.TabControl();
            this.labelSelectTypeTree = new System.Windows.Forms.Label();
            this.treeViewSelectTypeTree = new System.Windows.Forms.TreeView();
            this.panel1.SuspendLayout();
            this.LoadToProjectManager.SuspendLayout();
            this.tabFinish.SuspendLayout();
            this.tabComfirmNext.SuspendLayout();
            this.tabConfirmFolder.SuspendLayout();
            this.tabConfirmLayout.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewConfirmLayoutTitleBlock)).BeginInit();
            this.tabConfirmCircuit.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewConfirmCircuitTitleBlock)).BeginInit();
            this.tabInputTitleBlock.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewTitleBlock)).BeginInit();
            this.tabInputScale.SuspendLayout();
            this.tabSelectZuwaku.SuspendLayout();
            this.tabInputFolder.SuspendLayout();
            this.tabInputPage.SuspendLayout();
            this.tabSelectType.SuspendLayout();
            this.tabInputProject.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewProjectTitleBlock)).BeginInit();
            this.tubSelectMode.SuspendLayout();
            this.tabWelcome.SuspendLayout();
            this.tabWizard.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel1.Controls.Add(this.buttonCancel);
            this.panel1.Controls.Add(this.buttonNext);
            this.panel1.Controls.Add(this.buttonPrevious);
            this.panel1.Location = new System.Drawing.Point(-13, 403);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(814, 46);
            this.panel1.TabIndex = 0;
            // 
            // buttonCancel
            // 
            this.buttonCancel.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.buttonCancel.Location = new System.Drawing.Point(558, 6);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(253, 35);
            this.buttonCancel.TabIndex = 2;
            this.buttonCancel.Text = "キャンセル(&C)";
            this.buttonCancel.UseVisualStyleBackColor = true;
            this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
            // 
            // buttonNext
            // 
            this.buttonNext.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.buttonNext.Location = new System.Drawing.Point(299, 6);
            this.buttonNext.Name = "buttonNext";
            this.buttonNext.Size = new System.Drawing.Size(253, 35);
            this.buttonNext.TabIndex = 1;
            this.buttonNext.Text = "次へ(&N)";
            this.buttonNext.UseVisualStyleBackColor = true;
            this.buttonNext.Click += new System.EventHandler(this.buttonNext_Click);
            // 
            // buttonPrevious
            // 
            this.buttonPrevious.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.buttonPrevious.Location = new System.Drawing.Point(40, 6);
            this.buttonPrevious.Name = "buttonPrevious";
            this.buttonPrevious.Size = new System.Drawing.Size(253, 35);
            this.buttonPrevious.TabIndex = 0;
            this.buttonPrevious.Text = "戻る(&B)";
            this.buttonPrevious.UseVisualStyleBackColor = true;
            this.buttonPrevious.Click += new System.EventHandler(this.buttonPrevious_Click);
            // 
            // LoadToProjectManager
            // 
            this.LoadToProjectManager.Controls.Add(this.checkBoxShowUpWizardOnStartup);
            this.LoadToProjectManager.Controls.Add(this.label1);
            this.LoadToProjectManager.Controls.Add(this.label3);
            this.LoadToProjectManager.Location = new System.Drawing.Point(4, 22);
            this.LoadToProjectManager.Name = "LoadToProjectManager";
            this.LoadToProjectManager.Size = new System.Drawing.Size(581, 380);
            this.LoadToProjectManager.TabIndex = 0;
            this.LoadToProjectManager.Text = "終了（プロジェクトマネージャへの誘導）";
            this.LoadToProjectManager.UseVisualStyleBackColor = true;
            // 
            // checkBoxShowUpWizardOnStartup
            // 
            this.checkBoxShowUpWizardOnStartup.AutoSize = true;
            this.checkBoxShowUpWizardOnStartup.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.checkBoxShowUpWizardOnStartup.Location = new System.Drawing.Point(80, 92);
            this.checkBoxShowUpWizardOnStartup.Name = "checkBoxShowUpWizardOnStartup";
            this.checkBoxShowUpWizardOnStartup.Size = new System.Drawing.Size(350, 20);
            this.checkBoxShowUpWizardOnStartup.TabIndex = 4;
            this.checkBoxShowUpWizardOnStartup.Text = "次回起動時にプロジェクト作成ウィザードを表示する";
            this.checkBoxShowUpWizardOnStartup.UseVisualStyleBackColor = true;
            // 
            // label1
            // 
            this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.label1.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label1.Location = new System.Drawing.Point(49, 40);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(691, 330);
            this.label1.TabIndex = 3;
            this.label1.Text = "プロジェクト作成ウィザードを終了します。\r\nサンプルプロジェクト／既存プロジェクトの編集はプロジェクトマネージャから行います。";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label3.Location = new System.Drawing.Point(6, 13);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(42, 16);
            this.label3.TabIndex = 2;
            this.label3.Text = "終了";
            // 
            // tabFinish
            // 
            this.tabFinish.Controls.Add(this.labelFinishDescription);
            this.tabFinish.Controls.Add(this.labelFinishTitle);
            this.tabFinish.Location = new System.Drawing.Point(4, 22);
            this.tabFinish.Name = "tabFinish";
            this.tabFinish.Size = new System.Drawing.Size(581, 380);
            this.tabFinish.TabIndex = 12;
            this.tabFinish.Text = "終了";
            this.tabFinish.UseVisualStyleBackColor = true;
            // 
            // labelFinishDescription
            // 
            this.labelFinishDescription.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.labelFinishDescription.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.labelFinishDescription.Location = new System.Drawing.Point(49, 40);
            this.labelFinishDescription.Name = "labelFinishDescription";
            this.labelFinishDescription.Size = new System.Drawing.Size(691, 330);
            this.labelFinishDescription.TabIndex = 1;
            this.labelFinishDescription.Text = "プロジェクト「○○」を新しく作成しました。";
            // 
            // labelFinishTitle
            // 
            this.labelFinishTitle.AutoSize = true;
            this.labelFinishTitle.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.labelFinishTitle.Location = new System.Drawing.Point(6, 13);
            this.labelFinishTitle.Name = "labelFinishTitle";
            this.labelFinishTitle.Size = new System.Drawing.Size(42, 16);
            this.labelFinishTitle.TabIndex = 0;
            this.labelFinishTitle.Text = "終了";
            // 
            // tabComfirmNext
            // 
            this.tabComfirmNext.Controls.Add(this.labelComfirmNextDescription);
            this.tabComfirmNext.Controls.Add(this.labelComfirmNextTitle);
            this.tabComfirmNext.Location = new System.Drawing.Point(4, 22);
            this.tabComfirmNext.Name = "tabComfirmNext";
            this.tabComfirmNext.Size = new System.Drawing.Size(581, 380);
            this.tabComfirmNext.TabIndex = 11;
            this.tabComfirmNext.Text = "次の操作";
            this.tabComfirmNext.UseVisualStyleBackColor = true;
            // 
            // labelComfirmNextDescription
            // 
            this.labelComfirmNextDescription.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.labelComfirmNextDescription.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.labelComfirmNextDescription.Location = new System.Drawing.Point(49, 40);
            this.labelComfirmNextDescription.Name = "labelComfirmNextDescription";
            this.labelComfirmNextDescription.Size = new System.Drawing.Size(691, 330);
            this.labelComfirmNextDescription.TabIndex = 1;
            this.labelComfirmNextDescription.Text = "引き続き、ページ図面・フォルダを追加するか、\r\n今の状態でプロジェクトを作成するかを指定してください。";
            // 
            // labelComfirmNextTitle
            // 
            this.labelComfirmNextTitle.AutoSize = true;
            this.labelComfirmNextTitle.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.labelComfirmNextTitle.Location = new System.Drawing.Point(6, 13);
            this.labelComfirmNextTitle.Name = "labelComfirmNextTitle";
            this.labelComfirmNextTitle.Size = new System.Drawing.Size(73, 16);
            this.labelComfirmNextTitle.TabIndex = 0;
            this.labelComfirmNextTitle.Text = "次の操作";
            // 
            // tabConfirmFolder
            // 
            this.tabConfirmFolder.Controls.Add(this.textBoxConfirmFolderFolderName);
            this.tabConfirmFolder.Controls.Add(this.textBoxConfirmFolderType);
            this.tabConfirmFolder.Controls.Add(this.labelConfirmFolderFolderName);
            this.tabConfirmFolder.Controls.Add(this.labelConfirmFolderType);
            this.tabConfirmFolder.Controls.Add(this.labelConfirmFolderDescription);
            this.tabConfirmFolder.Controls.Add(this.labelConfirmFolderTitle);
            this.tabConfirmFolder.Location = new System.Drawing.Point(4, 22);
            this.tabConfirmFolder.Name = "tabConfirmFolder";
            this.tabConfirmFolder.Size = new System.Drawing.Size(581, 380);
            this.tabConfirmFolder.TabIndex = 10;
            this.tabConfirmFolder.Text = "入力の確認";
            this.tabConfirmFolder.UseVisualStyleBackColor = true;
            // 
            // textBoxConfirmFolderFolderName
            // 
            this.textBoxConfirmFolderFolderName.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.textBoxConfirmFolderFolderName.Location = new System.Drawing.Point(175, 99);
            this.textBoxConfirmFolderFolderName.Name = "textBoxConfirmFolderFolderName";
            this.textBoxConfirmFolderFolderName.ReadOnly = true;
            this.textBoxConfirmFolderFolderName.Size = new System.Drawing.Size(208, 23);
            this.textBoxConfirmFolderFolderName.TabIndex = 5;
            // 
            // textBoxConfirmFolderType
            // 
            this.textBoxConfirmFolderType.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.textBoxConfirmFolderType.Location = new System.Drawing.Point(175, 70);
            this.textBoxConfirmFolderType.Name = "textBoxConfirmFolderType";
            this.textBoxConfirmFolderType.ReadOnly = true;
            this.textBoxConfirmFolderType.Size = new System.Drawing.Size(208, 23);
            this.textBoxConfirmFolderType.TabIndex = 3;
            this.textBoxConfirmFolderType.Text = "フォルダ";
            // 
            // labelConfirmFolderFolderName
            // 
            this.labelConfirmFolderFolderName.AutoSize = true;
            this.labelConfirmFolderFolderName.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.labelConfirmFolderFolderName.Location = new System.Drawing.Point(98, 102);
            this.labelConfirmFolderFolderName.Name = "labelConfirmFolderFolderName";
            this.labelConfirmFolderFolderName.Size = new System.Drawing.Size(71, 16);
            this.labelConfirmFolderFolderName.TabIndex = 4;
            this.labelConfirmFolderFolderName.Text = "フォルダ名";
            // 
            // labelConfirmFolderType
            // 
            this.labelConfirmFolderType.AutoSize = true;
            this.labelConfirmFolderType.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.labelConfirmFolderType.Location = new System.Drawing.Point(98, 73);
            this.labelConfirmFolderType.Name = "labelConfirmFolderType";
            this.labelConfirmFolderType.Size = new System.Drawing.Size(40, 16);
            this.labelConfirmFolderType.TabIndex = 2;
            this.labelConfirmFolderType.Text = "種類";
            // 
            // labelConfirmFolderDescription
            // 
            this.labelConfirmFolderDescription.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.labelConfirmFolderDescription.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.labelConfirmFolderDescription.Location = new System.Drawing.Point(49, 40);
            this.labelConfirmFolderDescription.Name = "labelConfirmFolderDescription";
            this.labelConfirmFolderDescription.Size = new System.Drawing.Size(691, 330);
            this.labelConfirmFolderDescription.TabIndex = 1;
            this.labelConfirmFolderDescription.Text = "この情報でよろしいですか？";
            // 
            // labelConfirmFolderTitle
            // 
            this.labelConfirmFolderTitle.AutoSize = true;
            this.labelConfirmFolderTitle.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.labelConfirmFolderTitle.Location = new System.Drawing.Point(6, 13);
            this.labelConfirmFolderTitle.Name = "labelConfirmFolderTitle";
            this.labelConfirmFolderTitle.Size = new System.Drawing.Size(90, 16);
            this.labelConfirmFolderTitle.TabIndex = 0;
            this.labelConfirmFolderTitle.Text = "入力の確認";
            // 
            // tabConfirmLayout
            // 
            this.tabConfirmLayout.Controls.Add(this.dataGridViewConfirmLayoutTitleBlock);
            this.tabConfirmLayout.Controls.Add(this.textBoxConfirmLayoutScale2);
            this.tabConfirmLayout.Controls.Add(this.textBoxConfirmLayoutScale1);
            this.tabConfirmLayout.Controls.Add(this.textBoxConfirmLayoutZuwaku);
            this.tabConfirmLayout.Controls.Add(this.textBoxConfirmLayoutPageName);
            this.tabConfirmLayout.Controls.Add(this.textBoxConfirmLayoutType);
            this.tabConfirmLayout.Controls.Add(this.label2);
            this.tabConfirmLayout.Controls.Add(this.labelConfirmLayoutTitleBlock);
            this.tabConfirmLayout.Controls.Add(this.labelConfirmLayoutScale1);
            this.tabConfirmLayout.Controls.Add(this.labelConfirmLayoutZuwaku);
            this.tabConfirmLayout.Controls.Add(this.labelConfirmLayoutPageName);
            this.tabConfirmLayout.Controls.Add(this.labelConfirmLayoutType);
            this.tabConfirmLayout.Controls.Add(this.labelConfirmLayoutDescription);
            this.tabConfirmLayout.Controls.Add(this.labelConfirmLayoutTitle);
            this.tabConfirmLayout.Location = new System.Drawing.Point(4, 22);
            this.tabConfirmLayout.Name = "tabConfirmLayout";
            this.tabConfirmLayout.Size = new System.Drawing.Size(581, 380);
            this.tabConfirmLayout.TabIndex = 9;
            this.tabConfirmLayout.Text = "入力の確認";
            this.tabConfirmLayout.UseVisualStyleBackColor = true;
            // 
            // dataGridViewConfirmLayoutTitleBlock
            // 
            this.dataGridViewConfirmLayoutTitleBlock.AllowUserToAddRows = false;
            this.dataGridViewConfirmLayoutTitleBlock.AllowUserToDeleteRows = false;
            this.dataGridViewConfirmLayoutTitleBlock.AllowUserToResizeRows = false;
            this.dataGridViewConfirmLayoutTitleBlock.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.dataGridViewConfirmLayoutTitleBlock.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCellsExceptHeaders;
            this.dataGridViewConfirmLayoutTitleBlock.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewConfirmLayoutTitleBlock.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dataGridViewTextBoxColumn3,
            this.dataGridViewTextBoxColumn4});
            this.dataGridViewConfirmLayoutTitleBlock.Location = new System.Drawing.Point(369, 63);
            this.dataGridViewConfirmLayoutTitleBlock.Name = "dataGridViewConfirmLayoutTitleBlock";
            this.dataGridViewConfirmLayoutTitleBlock.RowHeadersVisible = false;
            this.dataGridViewConfirmLayoutTitleBlock.RowTemplate.Height = 21;
            this.dataGridViewConfirmLayoutTitleBlock.Size = new System.Drawing.Size(206, 233);
            this.dataGridViewConfirmLayoutTitleBlock.TabIndex = 12;
            // 
            // dataGridViewTextBoxColumn3
            // 
            this.dataGridViewTextBoxColumn3.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.dataGridViewTextBoxColumn3.HeaderText = "属性";
            this.dataGridViewTextBoxColumn3.Name = "dataGridViewTextBoxColumn3";
            this.dataGridViewTextBoxColumn3.ReadOnly = true;
            this.dataGridViewTextBoxColumn3.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridViewTextBoxColumn3.Width = 54;
            // 
            // dataGridViewTextBoxColumn4
            // 
            this.dataGridViewTextBoxColumn4.HeaderText = "データ";
            this.dataGridViewTextBoxColumn4.Name = "dataGridViewTextBoxColumn4";
            this.dataGridViewTextBoxColumn4.ReadOnly = true;
            // 
            // textBoxConfirmLayoutScale2
            // 
            this.textBoxConfirmLayoutScale2.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.textBoxConfirmLayoutScale2.Location = new System.Drawing.Point(236, 163);
            this.textBoxConfirmLayoutScale2.Name = "textBoxConfirmLayoutScale2";
            this.textBoxConfirmLayoutScale2.ReadOnly = true;
            this.textBoxConfirmLayoutScale2.Size = new System.Drawing.Size(60, 23);
            this.textBoxConfirmLayoutScale2.TabIndex = 11;
            // 
            // textBoxConfirmLayoutScale1
            // 
            this.textBoxConfirmLayoutScale1.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.textBoxConfirmLayoutScale1.Location = new System.Drawing.Point(147, 163);
            this.textBoxConfirmLayoutScale1.Name = "textBoxConfirmLayoutScale1";
            this.textBoxConfirmLayoutScale1.ReadOnly = true;
            this.textBoxConfirmLayoutScale1.Size = new System.Drawing.Size(60, 23);
            this.textBoxConfirmLayoutScale1.TabIndex = 9;
            // 
            // textBoxConfirmLayoutZuwaku
            // 
            this.textBoxConfirmLayoutZuwaku.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.textBoxConfirmLayoutZuwaku.Location = new System.Drawing.Point(147, 128);
            this.textBoxConfirmLayoutZuwaku.Name = "textBoxConfirmLayoutZuwaku";
            this.textBoxConfirmLayoutZuwaku.ReadOnly = true;
            this.textBoxConfirmLayoutZuwaku.Size = new System.Drawing.Size(208, 23);
            this.textBoxConfirmLayoutZuwaku.TabIndex = 7;
            // 
            // textBoxConfirmLayoutPageName
            // 
            this.textBoxConfirmLayoutPageName.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.textBoxConfirmLayoutPageName.Location = new System.Drawing.Point(147, 99);
            this.textBoxConfirmLayoutPageName.Name = "textBoxConfirmLayoutPageName";
            this.textBoxConfirmLayoutPageName.ReadOnly = true;
            this.textBoxConfirmLayoutPageName.Size = new System.Drawing.Size(208, 23);
            this.textBoxConfirmLayoutPageName.TabIndex = 5;
            // 
            // textBoxConfirmLayoutType
            // 
            this.textBoxConfirmLayoutType.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.textBoxConfirmLayoutType.Location = new System.Drawing.Point(147, 70);
            this.textBoxConfirmLayoutType.Name = "textBoxConfirmLayoutType";
            this.textBoxConfirmLayoutType.ReadOnly = true;
            this.textBoxConfirmLayoutType.Size = new System.Drawing.Size(208, 23);
            this.textBoxConfirmLayoutType.TabIndex = 3;
            this.textBoxConfirmLayoutType.Text = "機器配置図";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label2.Location = new System.Drawing.Point(213, 166);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(24, 16);
            this.label2.TabIndex = 10;
            this.label2.Text = "／";
            // 
            // labelConfirmLayoutTitleBlock
            // 
            this.labelConfirmLayoutTitleBlock.AutoSize = true;
            this.labelConfirmLayoutTitleBlock.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.labelConfirmLayoutTitleBlock.Location = new System.Drawing.Point(366, 44);
            this.labelConfirmLayoutTitleBlock.Name = "labelConfirmLayoutTitleBlock";
            this.labelConfirmLayoutTitleBlock.Size = new System.Drawing.Size(56, 16);
            this.labelConfirmLayoutTitleBlock.TabIndex = 8;
            this.labelConfirmLayoutTitleBlock.Text = "表題欄";
            // 
            // labelConfirmLayoutScale1
            // 
            this.labelConfirmLayoutScale1.AutoSize = true;
            this.labelConfirmLayoutScale1.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.labelConfirmLayoutScale1.Location = new System.Drawing.Point(70, 166);
            this.labelConfirmLayoutScale1.Name = "labelConfirmLayoutScale1";
            this.labelConfirmLayoutScale1.Size = new System.Drawing.Size(40, 16);
            this.labelConfirmLayoutScale1.TabIndex = 8;
            this.labelConfirmLayoutScale1.Text = "尺度";
            // 
            // labelConfirmLayoutZuwaku
            // 
            this.labelConfirmLayoutZuwaku.AutoSize = true;
            this.labelConfirmLayoutZuwaku.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.labelConfirmLayoutZuwaku.Location = new System.Drawing.Point(70, 131);
            this.labelConfirmLayoutZuwaku.Name = "labelConfirmLayoutZuwaku";
            this.labelConfirmLayoutZuwaku.Size = new System.Drawing.Size(40, 16);
            this.labelConfirmLayoutZuwaku.TabIndex = 6;
            this.labelConfirmLayoutZuwaku.Text = "図枠";
            // 
            // labelConfirmLayoutPageName
            // 
            this.labelConfirmLayoutPageName.AutoSize = true;
            this.labelConfirmLayoutPageName.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.labelConfirmLayoutPageName.Location = new System.Drawing.Point(70, 102);
            this.labelConfirmLayoutPageName.Name = "labelConfirmLayoutPageName";
            this.labelConfirmLayoutPageName.Size = new System.Drawing.Size(63, 16);
            this.labelConfirmLayoutPageName.TabIndex = 4;
            this.labelConfirmLayoutPageName.Text = "ページ名";
            // 
            // labelConfirmLayoutType
            // 
            this.labelConfirmLayoutType.AutoSize = true;
            this.labelConfirmLayoutType.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.labelConfirmLayoutType.Location = new System.Drawing.Point(70, 73);
            this.labelConfirmLayoutType.Name = "labelConfirmLayoutType";
            this.labelConfirmLayoutType.Size = new System.Drawing.Size(40, 16);
            this.labelConfirmLayoutType.TabIndex = 2;
            this.labelConfirmLayoutType.Text = "種類";
            // 
            // labelConfirmLayoutDescription
            // 
            this.labelConfirmLayoutDescription.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.labelConfirmLayoutDescription.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.labelConfirmLayoutDescription.Location = new System.Drawing.Point(49, 40);
            this.labelConfirmLayoutDescription.Name = "labelConfirmLayoutDescription";
            this.labelConfirmLayoutDescription.Size = new System.Drawing.Size(691, 330);
            this.labelConfirmLayoutDescription.TabIndex = 1;
            this.labelConfirmLayoutDescription.Text = "この情報でよろしいですか？";
            // 
            // labelConfirmLayoutTitle
            // 
            this.labelConfirmLayoutTitle.AutoSize = true;
            this.labelConfirmLayoutTitle.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.labelConfirmLayoutTitle.Location = new System.Drawing.Point(6, 13);
            this.labelConfirmLayoutTitle.Name = "labelConfirmLayoutTitle";
            this.labelConfirmLayoutTitle.Size = new System.Drawing.Size(90, 16);
            this.labelConfirmLayoutTitle.TabIndex = 0;
            this.labelConfirmLayoutTitle.Text = "入力の確認";
            // 
            // tabConfirmCircuit
            // 
            this.tabConfirmCircuit.Controls.Add(this.dataGridViewConfirmCircuitTitleBlock);
            this.tabConfirmCircuit.Controls.Add(this.textBoxConfirmCircuitZuwaku);
            this.tabConfirmCircuit.Controls.Add(this.textBoxConfirmCircuitPageName);
            this.tabConfirmCircuit.Controls.Add(this.textBoxConfirmCircuitType);
            this.tabConfirmCircuit.Controls.Add(this.labelConfirmCircuitTitleBlock);
            this.tabConfirmCircuit.Controls.Add(this.labelConfirmCircuitZuwaku);
            this.tabConfirmCircuit.Controls.Add(this.labelConfirmCircuitPageName);
            this.tabConfirmCircuit.Controls.Add(this.labelConfirmCircuitType);
            this.tabConfirmCircuit.Controls.Add(this.labelConfirmCircuitDescription);
            this.tabConfirmCircuit.Controls.Add(this.labelConfirmCircuitTitle);
            this.tabConfirmCircuit.Location = new System.Drawing.Point(4, 22);
            this.tabConfirmCircuit.Name = "tabConfirmCircuit";
            this.tabConfirmCircuit.Size = new System.Drawing.Size(581, 380);
            this.tabConfirmCircuit.TabIndex = 8;
            this.tabConfirmCircuit.Text = "入力の確認";
            this.tabConfirmCircuit.UseVisualStyleBackColor = true;
            // 
            // dataGridViewConfirmCircuitTitleBlock
            // 
            this.dataGridViewConfirmCircuitTitleBlock.AllowUserToAddRows = false;
            this.dataGridViewConfirmCircuitTitleBlock.AllowUserToDeleteRows = false;
            this.dataGridViewConfirmCircuitTitleBlock.AllowUserToResizeRows = false;
            this.dataGridViewConfirmCircuitTitleBlock.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.dataGridViewConfirmCircuitTitleBlock.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCellsExceptHeaders;
            this.dataGridViewConfirmCircuitTitleBlock.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewConfirmCircuitTitleBlock.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dataGridViewTextBoxColumn1,
            this.dataGridViewTextBoxColumn2});
            this.dataGridViewConfirmCircuitTitleBlock.Location = new System.Drawing.Point(369, 63);
            this.dataGridViewConfirmCircuitTitleBlock.Name = "dataGridViewConfirmCircuitTitleBlock";
            this.dataGridViewConfirmCircuitTitleBlock.RowHeadersVisible = false;
            this.dataGridViewConfirmCircuitTitleBlock.RowTemplate.Height = 21;
            this.dataGridViewConfirmCircuitTitleBlock.Size = new System.Drawing.Size(206, 233);
            this.dataGridViewConfirmCircuitTitleBlock.TabIndex = 8;
            // 
            // dataGridViewTextBoxColumn1
            // 
            this.dataGridViewTextBoxColumn1.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.dataGridViewTextBoxColumn1.HeaderText = "属性";
            this.dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
            this.dataGridViewTextBoxColumn1.ReadOnly = true;
            this.dataGridViewTextBoxColumn1.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridViewTextBoxColumn1.Width = 54;
            // 
            // dataGridViewTextBoxColumn2
            // 
            this.dataGridViewTextBoxColumn2.HeaderText = "データ";
            this.dataGridViewTextBoxColumn2.Name = "dataGridViewTextBoxColumn2";
            this.dataGridViewTextBoxColumn2.ReadOnly = true;
            // 
            // textBoxConfirmCircuitZuwaku
            // 
            this.textBoxConfirmCircuitZuwaku.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.textBoxConfirmCircuitZuwaku.Location = new System.Drawing.Point(147, 128);
            this.textBoxConfirmCircuitZuwaku.Name = "textBoxConfirmCircuitZuwaku";
            this.textBoxConfirmCircuitZuwaku.ReadOnly = true;
            this.textBoxConfirmCircuitZuwaku.Size = new System.Drawing.Size(208, 23);
            this.textBoxConfirmCircuitZuwaku.TabIndex = 7;
            // 
            // textBoxConfirmCircuitPageName
            // 
            this.textBoxConfirmCircuitPageName.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.textBoxConfirmCircuitPageName.Location = new System.Drawing.Point(147, 99);
            this.textBoxConfirmCircuitPageName.Name = "textBoxConfirmCircuitPageName";
            this.textBoxConfirmCircuitPageName.ReadOnly = true;
            this.textBoxConfirmCircuitPageName.Size = new System.Drawing.Size(208, 23);
            this.textBoxConfirmCircuitPageName.TabIndex = 5;
            // 
            // textBoxConfirmCircuitType
            // 
            this.textBoxConfirmCircuitType.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.textBoxConfirmCircuitType.Location = new System.Drawing.Point(147, 70);
            this.textBoxConfirmCircuitType.Name = "textBoxConfirmCircuitType";
            this.textBoxConfirmCircuitType.ReadOnly = true;
            this.textBoxConfirmCircuitType.Size = new System.Drawing.Size(208, 23);
            this.textBoxConfirmCircuitType.TabIndex = 3;
            this.textBoxConfirmCircuitType.Text = "回路図";
            // 
            // labelConfirmCircuitTitleBlock
            // 
            this.labelConfirmCircuitTitleBlock.AutoSize = true;
            this.labelConfirmCircuitTitleBlock.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.labelConfirmCircuitTitleBlock.Location = new System.Drawing.Point(366, 44);
            this.labelConfirmCircuitTitleBlock.Name = "labelConfirmCircuitTitleBlock";
            this.labelConfirmCircuitTitleBlock.Size = new System.Drawing.Size(56, 16);
            this.labelConfirmCircuitTitleBlock.TabIndex = 6;
            this.labelConfirmCircuitTitleBlock.Text = "表題欄";
            // 
            // labelConfirmCircuitZuwaku
            // 
            this.labelConfirmCircuitZuwaku.AutoSize = true;
            this.labelConfirmCircuitZuwaku.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.labelConfirmCircuitZuwaku.Location = new System.Drawing.Point(70, 131);
            this.labelConfirmCircuitZuwaku.Name = "labelConfirmCircuitZuwaku";
            this.labelConfirmCircuitZuwaku.Size = new System.Drawing.Size(40, 16);
            this.labelConfirmCircuitZuwaku.TabIndex = 6;
            this.labelConfirmCircuitZuwaku.Text = "図枠";
            // 
            // labelConfirmCircuitPageName
            // 
            this.labelConfirmCircuitPageName.AutoSize = true;
            this.labelConfirmCircuitPageName.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.labelConfirmCircuitPageName.Location = new System.Drawing.Point(70, 102);
            this.labelConfirmCircuitPageName.Name = "labelConfirmCircuitPageName";
            this.labelConfirmCircuitPageName.Size = new System.Drawing.Size(63, 16);
            this.labelConfirmCircuitPageName.TabIndex = 4;
            this.labelConfirmCircuitPageName.Text = "ページ名";
            // 
            // labelConfirmCircuitType
            // 
            this.labelConfirmCircuitType.AutoSize = true;
            this.labelConfirmCircuitType.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.labelConfirmCircuitType.Location = new System.Drawing.Point(70, 73);
            this.labelConfirmCircuitType.Name = "labelConfirmCircuitType";
            this.labelConfirmCircuitType.Size = new System.Drawing.Size(40, 16);
            this.labelConfirmCircuitType.TabIndex = 2;
            this.labelConfirmCircuitType.Text = "種類";
            // 
            // labelConfirmCircuitDescription
            // 
            this.labelConfirmCircuitDescription.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.labelConfirmCircuitDescription.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.labelConfirmCircuitDescription.Location = new System.Drawing.Point(49, 40);
            this.labelConfirmCircuitDescription.Name = "labelConfirmCircuitDescription";
            this.labelConfirmCircuitDescription.Size = new System.Drawing.Size(691, 330);
            this.labelConfirmCircuitDescription.TabIndex = 1;
            this.labelConfirmCircuitDescription.Text = "この情報でよろしいですか？";
            // 
            // labelConfirmCircuitTitle
            // 
            this.labelConfirmCircuitTitle.AutoSize = true;
            this.labelConfirmCircuitTitle.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.labelConfirmCircuitTitle.Location = new System.Drawing.Point(6, 13);
            this.labelConfirmCircuitTitle.Name = "labelConfirmCircuitTitle";
            this.labelConfirmCircuitTitle.Size = new System.Drawing.Size(90, 16);
            this.labelConfirmCircuitTitle.TabIndex = 0;
            this.labelConfirmCircuitTitle.Text = "入力の確認";
            // 
            // tabInputTitleBlock
            // 
            this.tabInputTitleBlock.Controls.Add(this.dataGridViewTitleBlock);
            this.tabInputTitleBlock.Controls.Add(this.labelInputTitleBlockDescription);
            this.tabInputTitleBlock.Controls.Add(this.labelInputTitleBlockTitle);
            this.tabInputTitleBlock.Location = new System.Drawing.Point(4, 22);
            this.tabInputTitleBlock.Name = "tabInputTitleBlock";
            this.tabInputTitleBlock.Size = new System.Drawing.Size(581, 380);
            this.tabInputTitleBlock.TabIndex = 7;
            this.tabInputTitleBlock.Text = "表題欄の入力";
            this.tabInputTitleBlock.UseVisualStyleBackColor = true;
            // 
            // dataGridViewTitleBlock
            // 
            this.dataGridViewTitleBlock.AllowUserToAddRows = false;
            this.dataGridViewTitleBlock.AllowUserToDeleteRows = false;
            this.dataGridViewTitleBlock.AllowUserToResizeRows = false;
            this.dataGridViewTitleBlock.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.dataGridViewTitleBlock.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCellsExceptHeaders;
            this.dataGridViewTitleBlock.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewTitleBlock.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ColumnTag,
            this.ColumnData});
            this.dataGridViewTitleBlock.Location = new System.Drawing.Point(169, 85);
            this.dataGridViewTitleBlock.Name = "dataGridViewTitleBlock";
            this.dataGridViewTitleBlock.RowHeadersVisible = false;
            this.dataGridViewTitleBlock.RowTemplate.Height = 21;
            this.dataGridViewTitleBlock.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.dataGridViewTitleBlock.Size = new System.Drawing.Size(221, 233);
            this.dataGridViewTitleBlock.TabIndex = 2;
            // 
            // ColumnTag
            // 
            this.ColumnTag.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.ColumnTag.HeaderText = "属性";
            this.ColumnTag.Name = "ColumnTag";
            this.ColumnTag.ReadOnly = true;
            this.ColumnTag.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.ColumnTag.Width = 54;
            // 
            // ColumnData
            // 
            this.ColumnData.HeaderText = "データ";
            this.ColumnData.Name = "ColumnData";
            // 
            // labelInputTitleBlockDescription
            // 
            this.labelInputTitleBlockDescription.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.labelInputTitleBlockDescription.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.labelInputTitleBlockDescription.Location = new System.Drawing.Point(49, 40);
            this.labelInputTitleBlockDescription.Name = "labelInputTitleBlockDescription";
            this.labelInputTitleBlockDescription.Size = new System.Drawing.Size(691, 330);
            this.labelInputTitleBlockDescription.TabIndex = 1;
            this.labelInputTitleBlockDescription.Text = "表題欄に反映する文字列を入力します。";
            // 
            // labelInputTitleBlockTitle
            // 
            this.labelInputTitleBlockTitle.AutoSize = true;
            this.labelInputTitleBlockTitle.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.labelInputTitleBlockTitle.Location = new System.Drawing.Point(6, 13);
            this.labelInputTitleBlockTitle.Name = "labelInputTitleBlockTitle";
            this.labelInputTitleBlockTitle.Size = new System.Drawing.Size(107, 16);
            this.labelInputTitleBlockTitle.TabIndex = 0;
            this.labelInputTitleBlockTitle.Text = "表題欄の入力";
            // 
            // tabInputScale
            // 
            this.tabInputScale.Controls.Add(this.textBoxScale2);
            this.tabInputScale.Controls.Add(this.textBoxScale1);
            this.tabInputScale.Controls.Add(this.labelScale2);
            this.tabInputScale.Controls.Add(this.labelScale1);
            this.tabInputScale.Controls.Add(this.labelInputScaleDescription);
            this.tabInputScale.Controls.Add(this.labelInputScaleTitle);
            this.tabInputScale.Location = new System.Drawing.Point(4, 22);
            this.tabInputScale.Name = "tabInputScale";
            this.tabInputScale.Size = new System.Drawing.Size(581, 380);
            this.tabInputScale.TabIndex = 6;
            this.tabInputScale.Text = "尺度の入力";
            this.tabInputScale.UseVisualStyleBackColor = true;
            // 
            // textBoxScale2
            // 
            this.textBoxScale2.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.textBoxScale2.Location = new System.Drawing.Point(339, 96);
            this.textBoxScale2.Name = "textBoxScale2";
            this.textBoxScale2.Size = new System.Drawing.Size(77, 23);
            this.textBoxScale2.TabIndex = 5;
            this.textBoxScale2.Text = "1";
            this.textBoxScale2.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.textBoxScale2.TextChanged += new System.EventHandler(this.textBoxScale_TextChanged);
            this.textBoxScale2.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBoxScale_KeyPress);
            // 
            // textBoxScale1
            // 
            this.textBoxScale1.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.textBoxScale1.Location = new System.Drawing.Point(192, 94);
            this.textBoxScale1.Name = "textBoxScale1";
            this.textBoxScale1.Size = new System.Drawing.Size(77, 23);
            this.textBoxScale1.TabIndex = 3;
            this.textBoxScale1.Text = "1";
            this.textBoxScale1.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.textBoxScale1.TextChanged += new System.EventHandler(this.textBoxScale_TextChanged);
            this.textBoxScale1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBoxScale_KeyPress);
            // 
            // labelScale2
            // 
            this.labelScale2.AutoSize = true;
            this.labelScale2.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.labelScale2.Location = new System.Drawing.Point(294, 99);
            this.labelScale2.Name = "labelScale2";
            this.labelScale2.Size = new System.Drawing.Size(24, 16);
            this.labelScale2.TabIndex = 4;
            this.labelScale2.Text = "／";
            // 
            // labelScale1
            // 
            this.labelScale1.AutoSize = true;
            this.labelScale1.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.labelScale1.Location = new System.Drawing.Point(138, 99);
            this.labelScale1.Name = "labelScale1";
            this.labelScale1.Size = new System.Drawing.Size(40, 16);
            this.labelScale1.TabIndex = 2;
            this.labelScale1.Text = "尺度";
            // 
            // labelInputScaleDescription
            // 
            this.labelInputScaleDescription.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.labelInputScaleDescription.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.labelInputScaleDescription.Location = new System.Drawing.Point(49, 40);
            this.labelInputScaleDescription.Name = "labelInputScaleDescription";
            this.labelInputScaleDescription.Size = new System.Drawing.Size(691, 330);
            this.labelInputScaleDescription.TabIndex = 1;
            this.labelInputScaleDescription.Text = "機器配置図に適用する尺度を指定します。";
            // 
            // labelInputScaleTitle
            // 
            this.labelInputScaleTitle.AutoSize = true;
            this.labelInputScaleTitle.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.labelInputScaleTitle.Location = new System.Drawing.Point(6, 13);
            this.labelInputScaleTitle.Name = "labelInputScaleTitle";
            this.labelInputScaleTitle.Size = new System.Drawing.Size(90, 16);
            this.labelInputScaleTitle.TabIndex = 0;
            this.labelInputScaleTitle.Text = "尺度の入力";
            // 
            // tabSelectZuwaku
            // 
            this.tabSelectZuwaku.Controls.Add(this.comboBoxZuwaku);
            this.tabSelectZuwaku.Controls.Add(this.labelZuwaku);
            this.tabSelectZuwaku.Controls.Add(this.labelSelectZuwakuDescription);
            this.tabSelectZuwaku.Controls.Add(this.labelSelectZuwakuTitle);
            this.tabSelectZuwaku.Location = new System.Drawing.Point(4, 22);
            this.tabSelectZuwaku.Name = "tabSelectZuwaku";
            this.tabSelectZuwaku.Size = new System.Drawing.Size(581, 380);
            this.tabSelectZuwaku.TabIndex = 5;
            this.tabSelectZuwaku.Text = "図枠の選択";
            this.tabSelectZuwaku.UseVisualStyleBackColor = true;
            // 
            // comboBoxZuwaku
            // 
            this.comboBoxZuwaku.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxZuwaku.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.comboBoxZuwaku.FormattingEnabled = true;
            this.comboBoxZuwaku.Location = new System.Drawing.Point(185, 105);
            this.comboBoxZuwaku.Name = "comboBoxZuwaku";
            this.comboBoxZuwaku.Size = new System.Drawing.Size(286, 24);
            this.comboBoxZuwaku.TabIndex = 3;
            // 
            // labelZuwaku
            // 
            this.labelZuwaku.AutoSize = true;
            this.labelZuwaku.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.labelZuwaku.Location = new System.Drawing.Point(109, 111);
            this.labelZuwaku.Name = "labelZuwaku";
            this.labelZuwaku.Size = new System.Drawing.Size(40, 16);
            this.labelZuwaku.TabIndex = 2;
            this.labelZuwaku.Text = "図枠";
            // 
            // labelSelectZuwakuDescription
            // 
            this.labelSelectZuwakuDescription.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.labelSelectZuwakuDescription.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.labelSelectZuwakuDescription.Location = new System.Drawing.Point(49, 40);
            this.labelSelectZuwakuDescription.Name = "labelSelectZuwakuDescription";
            this.labelSelectZuwakuDescription.Size = new System.Drawing.Size(691, 330);
            this.labelSelectZuwakuDescription.TabIndex = 1;
            this.labelSelectZuwakuDescription.Text = "図枠を選択します。";
            // 
            // labelSelectZuwakuTitle
            // 
            this.labelSelectZuwakuTitle.AutoSize = true;
            this.labelSelectZuwakuTitle.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.labelSelectZuwakuTitle.Location = new System.Drawing.Point(6, 13);
            this.labelSelectZuwakuTitle.Name = "labelSelectZuwakuTitle";
            this.labelSelectZuwakuTitle.Size = new System.Drawing.Size(90, 16);
            this.labelSelectZuwakuTitle.TabIndex = 0;
            this.labelSelectZuwakuTitle.Text = "図枠の選択";
            // 
            // tabInputFolder
            // 
            this.tabInputFolder.Controls.Add(this.textBoxFolderName);
            this.tabInputFolder.Controls.Add(this.labelFolderName);
            this.tabInputFolder.Controls.Add(this.labelInputFolderDescription);
            this.tabInputFolder.Controls.Add(this.labelInputFolderTitle);
            this.tabInputFolder.Location = new System.Drawing.Point(4, 22);
            this.tabInputFolder.Name = "tabInputFolder";
            this.tabInputFolder.Size = new System.Drawing.Size(581, 380);
            this.tabInputFolder.TabIndex = 4;
            this.tabInputFolder.Text = "フォルダ名の入力";
            this.tabInputFolder.UseVisualStyleBackColor = true;
            // 
            // textBoxFolderName
            // 
            this.textBoxFolderName.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.textBoxFolderName.Location = new System.Drawing.Point(231, 116);
            this.textBoxFolderName.Name = "textBoxFolderName";
            this.textBoxFolderName.Size = new System.Drawing.Size(312, 23);
            this.textBoxFolderName.TabIndex = 3;
            this.textBoxFolderName.TextChanged += new System.EventHandler(this.textBoxName_TextChanged);
            // 
            // labelFolderName
            // 
            this.labelFolderName.AutoSize = true;
            this.labelFolderName.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.labelFolderName.Location = new System.Drawing.Point(152, 122);
            this.labelFolderName.Name = "labelFolderName";
            this.labelFolderName.Size = new System.Drawing.Size(71, 16);
            this.labelFolderName.TabIndex = 2;
            this.labelFolderName.Text = "フォルダ名";
            // 
            // labelInputFolderDescription
            // 
            this.labelInputFolderDescription.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.labelInputFolderDescription.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.labelInputFolderDescription.Location = new System.Drawing.Point(49, 40);
            this.labelInputFolderDescription.Name = "labelInputFolderDescription";
            this.labelInputFolderDescription.Size = new System.Drawing.Size(691, 330);
            this.labelInputFolderDescription.TabIndex = 1;
            this.labelInputFolderDescription.Text = "サブフォルダの名前を指定します。\n\nすでに存在するフォルダ名は指定できません。\nOSが禁止している文字を使うこともできません。";
            // 
            // labelInputFolderTitle
            // 
            this.labelInputFolderTitle.AutoSize = true;
            this.labelInputFolderTitle.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.labelInputFolderTitle.Location = new System.Drawing.Point(6, 13);
            this.labelInputFolderTitle.Name = "labelInputFolderTitle";
            this.labelInputFolderTitle.Size = new System.Drawing.Size(124, 16);
            this.labelInputFolderTitle.TabIndex = 0;
            this.labelInputFolderTitle.Text = "フォルダ名の入力";
            // 
            // tabInputPage
            // 
            this.tabInputPage.Controls.Add(this.textBoxPageName);
            this.tabInputPage.Controls.Add(this.labelPageName);
            this.tabInputPage.Controls.Add(this.labelInputPageDescription);
            this.tabInputPage.Controls.Add(this.labelInputPageTitle);
            this.tabInputPage.Location = new System.Drawing.Point(4, 22);
            this.tabInputPage.Name = "tabInputPage";
            this.tabInputPage.Size = new System.Drawing.Size(581, 380);
            this.tabInputPage.TabIndex = 3;
            this.tabInputPage.Text = "ページ名の入力";
            this.tabInputPage.UseVisualStyleBackColor = true;
            // 
            // textBoxPageName
            // 
            this.textBoxPageName.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.textBoxPageName.Location = new System.Drawing.Point(265, 152);
            this.textBoxPageName.Name = "textBoxPageName";
            this.textBoxPageName.Size = new System.Drawing.Size(232, 23);
            this.textBoxPageName.TabIndex = 3;
            this.textBoxPageName.TextChanged += new System.EventHandler(this.textBoxName_TextChanged);
            // 
            // labelPageName
            // 
            this.labelPageName.AutoSize = true;
            this.labelPageName.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.labelPageName.Location = new System.Drawing.Point(165, 159);
            this.labelPageName.Name = "labelPageName";
            this.labelPageName.Size = new System.Drawing.Size(63, 16);
            this.labelPageName.TabIndex = 2;
            this.labelPageName.Text = "ページ名";
            // 
            // labelInputPageDescription
            // 
            this.labelInputPageDescription.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.labelInputPageDescription.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.labelInputPageDescription.Location = new System.Drawing.Point(49, 40);
            this.labelInputPageDescription.Name = "labelInputPageDescription";
            this.labelInputPageDescription.Size = new System.Drawing.Size(691, 330);
            this.labelInputPageDescription.TabIndex = 1;
            this.labelInputPageDescription.Text = "ページ名を指定します。\n指定したページ名はそのままDWGファイル名となります。\n\nすでに存在するページ名は指定できません。\nまたOSが禁止している文字を使うこともできません。";
            // 
            // labelInputPageTitle
            // 
            this.labelInputPageTitle.AutoSize = true;
            this.labelInputPageTitle.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.labelInputPageTitle.Location = new System.Drawing.Point(6, 13);
            this.labelInputPageTitle.Name = "labelInputPageTitle";
            this.labelInputPageTitle.Size = new System.Drawing.Size(115, 16);
            this.labelInputPageTitle.TabIndex = 0;
            this.labelInputPageTitle.Text = "ページ名の入力";
            // 
            // tabSelectType
            // 
            this.tabSelectType.Controls.Add(this.buttonNewProject);
            this.tabSelectType.Controls.Add(this.radioButtonInitial);
            this.tabSelectType.Controls.Add(this.radioButtonFolder);
            this.tabSelectType.Controls.Add(this.radioButtonLayout);
            this.tabSelectType.Controls.Add(this.radioButtonCircuit);
            this.tabSelectType.Controls.Add(this.labelSelectTypeDescription);
            this.tabSelectType.Controls.Add(this.labelSelectTypeTitle);
            this.tabSelectType.Location = new System.Drawing.Point(4, 22);
            this.tabSelectType.Name = "tabSelectType";
            this.tabSelectType.Size = new System.Drawing.Size(581, 380);
            this.tabSelectType.TabIndex = 2;
            this.tabSelectType.Text = "種類の選択";
            this.tabSelectType.UseVisualStyleBackColor = true;
            // 
            // buttonNewProject
            // 
            this.buttonNewProject.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.buttonNewProject.Location = new System.Drawing.Point(332, 269);
            this.buttonNewProject.Name = "buttonNewProject";
            this.buttonNewProject.Size = new System.Drawing.Size(216, 38);
            this.buttonNewProject.TabIndex = 10;
            this.buttonNewProject.Text = "プロジェクト作成";
            this.buttonNewProject.UseVisualStyleBackColor = true;
            this.buttonNewProject.Click += new System.EventHandler(this.buttonNewProject_Click);
            // 
            // radioButtonInitial
            // 
            this.radioButtonInitial.Appearance = System.Windows.Forms.Appearance.Button;
            this.radioButtonInitial.Checked = true;
            this.radioButtonInitial.Enabled = false;
            this.radioButtonInitial.Location = new System.Drawing.Point(66, 232);
            this.radioButtonInitial.Name = "radioButtonInitial";
            this.radioButtonInitial.Size = new System.Drawing.Size(482, 31);
            this.radioButtonInitial.TabIndex = 9;
            this.radioButtonInitial.TabStop = true;
            this.radioButtonInitial.Text = "初期選択状態";
            this.radioButtonInitial.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.radioButtonInitial.UseVisualStyleBackColor = true;
            this.radioButtonInitial.Visible = false;
            this.radioButtonInitial.CheckedChanged += new System.EventHandler(this.radioButton_CheckedChange);
            // 
            // radioButtonFolder
            // 
            this.radioButtonFolder.Appearance = System.Windows.Forms.Appearance.Button;
            this.radioButtonFolder.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.radioButtonFolder.Location = new System.Drawing.Point(392, 118);
            this.radioButtonFolder.Name = "radioButtonFolder";
            this.radioButtonFolder.Size = new System.Drawing.Size(156, 91);
            this.radioButtonFolder.TabIndex = 8;
            this.radioButtonFolder.Text = "フォルダ";
            this.radioButtonFolder.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.radioButtonFolder.UseVisualStyleBackColor = true;
            // 
            // radioButtonLayout
            // 
            this.radioButtonLayout.Appearance = System.Windows.Forms.Appearance.Button;
            this.radioButtonLayout.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.radioButtonLayout.Location = new System.Drawing.Point(230, 118);
            this.radioButtonLayout.Name = "radioButtonLayout";
            this.radioButtonLayout.Size = new System.Drawing.Size(156, 91);
            this.radioButtonLayout.TabIndex = 7;
            this.radioButtonLayout.Text = "機器配置図";
            this.radioButtonLayout.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.radioButtonLayout.UseVisualStyleBackColor = true;
            // 
            // radioButtonCircuit
            // 
            this.radioButtonCircuit.Appearance = System.Windows.Forms.Appearance.Button;
            this.radioButtonCircuit.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.radioButtonCircuit.Location = new System.Drawing.Point(66, 118);
            this.radioButtonCircuit.Name = "radioButtonCircuit";
            this.radioButtonCircuit.Size = new System.Drawing.Size(156, 91);
            this.radioButtonCircuit.TabIndex = 6;
            this.radioButtonCircuit.Text = "回路図";
            this.radioButtonCircuit.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.radioButtonCircuit.UseVisualStyleBackColor = true;
            // 
            // labelSelectTypeDescription
            // 
            this.labelSelectTypeDescription.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.labelSelectTypeDescription.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.labelSelectTypeDescription.Location = new System.Drawing.Point(49, 40);
            this.labelSelectTypeDescription.Name = "labelSelectTypeDescription";
            this.labelSelectTypeDescription.Size = new System.Drawing.Size(629, 330);
            this.labelSelectTypeDescription.TabIndex = 3;
            this.labelSelectTypeDescription.Text = "プロジェクトに追加するタイプを指定します。";
            // 
            // labelSelectTypeTitle
            // 
            this.labelSelectTypeTitle.AutoSize = true;
            this.labelSelectTypeTitle.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.labelSelectTypeTitle.Location = new System.Drawing.Point(5, 13);
            this.labelSelectTypeTitle.Name = "labelSelectTypeTitle";
            this.labelSelectTypeTitle.Size = new System.Drawing.Size(310, 16);
            this.labelSelectTypeTitle.TabIndex = 0;
            this.labelSelectTypeTitle.Text = "追加するページ図面／フォルダの種類の選択";
            // 
            // tabInputProject
            // 
            this.tabInputProject.Controls.Add(this.dataGridViewProjectTitleBlock);
            this.tabInputProject.Controls.Add(this.button_Browser);
            this.tabInputProject.Controls.Add(this.textBoxProjectFolder);
            this.tabInputProject.Controls.Add(this.textBoxProjectName);
            this.tabInputProject.Controls.Add(this.labelProjectFolder);
            this.tabInputProject.Controls.Add(this.labelProjectName);
            this.tabInputProject.Controls.Add(this.labelInputProjectDescription);
            this.tabInputProject.Controls.Add(this.labelInputProjectTitle);
            this.tabInputProject.Location = new System.Drawing.Point(4, 22);
            this.tabInputProject.Name = "tabInputProject";
            this.tabInputProject.Padding = new System.Windows.Forms.Padding(3);
            this.tabInputProject.Size = new System.Drawing.Size(581, 380);
            this.tabInputProject.TabIndex = 1;
            this.tabInputProject.Text = "プロジェクト名の入力";
            this.tabInputProject.UseVisualStyleBackColor = true;
            // 
            // dataGridViewProjectTitleBlock
            // 
            this.dataGridViewProjectTitleBlock.AllowUserToAddRows = false;
            this.dataGridViewProjectTitleBlock.AllowUserToDeleteRows = false;
            this.dataGridViewProjectTitleBlock.AllowUserToResizeColumns = false;
            this.dataGridViewProjectTitleBlock.AllowUserToResizeRows = false;
            this.dataGridViewProjectTitleBlock.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewProjectTitleBlock.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ColumnProjectTag,
            this.ColumnProjectData});
            this.dataGridViewProjectTitleBlock.Location = new System.Drawing.Point(155, 184);
            this.dataGridViewProjectTitleBlock.Name = "dataGridViewProjectTitleBlock";
            this.dataGridViewProjectTitleBlock.RowHeadersVisible = false;
            this.dataGridViewProjectTitleBlock.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.dataGridViewProjectTitleBlock.RowTemplate.Height = 21;
            this.dataGridViewProjectTitleBlock.Size = new System.Drawing.Size(240, 150);
            this.dataGridViewProjectTitleBlock.TabIndex = 7;
            // 
            // ColumnProjectTag
            // 
            this.ColumnProjectTag.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.ColumnProjectTag.HeaderText = "属性";
            this.ColumnProjectTag.Name = "ColumnProjectTag";
            this.ColumnProjectTag.ReadOnly = true;
            this.ColumnProjectTag.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.ColumnProjectTag.Width = 54;
            // 
            // ColumnProjectData
            // 
            this.ColumnProjectData.HeaderText = "データ";
            this.ColumnProjectData.Name = "ColumnProjectData";
            // 
            // button_Browser
            // 
            this.button_Browser.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.button_Browser.Location = new System.Drawing.Point(459, 145);
            this.button_Browser.Name = "button_Browser";
            this.button_Browser.Size = new System.Drawing.Size(59, 23);
            this.button_Browser.TabIndex = 6;
            this.button_Browser.Text = "参照";
            this.button_Browser.UseVisualStyleBackColor = true;
            this.button_Browser.Click += new System.EventHandler(this.button_Browser_Click);
            // 
            // textBoxProjectFolder
            // 
            this.textBoxProjectFolder.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.textBoxProjectFolder.Location = new System.Drawing.Point(198, 147);
            this.textBoxProjectFolder.Name = "textBoxProjectFolder";
            this.textBoxProjectFolder.Size = new System.Drawing.Size(255, 23);
            this.textBoxProjectFolder.TabIndex = 5;
            // 
            // textBoxProjectName
            // 
            this.textBoxProjectName.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.textBoxProjectName.Location = new System.Drawing.Point(198, 116);
            this.textBoxProjectName.Name = "textBoxProjectName";
            this.textBoxProjectName.Size = new System.Drawing.Size(255, 23);
            this.textBoxProjectName.TabIndex = 0;
            // 
            // labelProjectFolder
            // 
            this.labelProjectFolder.AutoSize = true;
            this.labelProjectFolder.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.labelProjectFolder.Location = new System.Drawing.Point(32, 150);
            this.labelProjectFolder.Name = "labelProjectFolder";
            this.labelProjectFolder.Size = new System.Drawing.Size(125, 16);
            this.labelProjectFolder.TabIndex = 4;
            this.labelProjectFolder.Text = "プロジェクト保存先";
            // 
            // labelProjectName
            // 
            this.labelProjectName.AutoSize = true;
            this.labelProjectName.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.labelProjectName.Location = new System.Drawing.Point(33, 119);
            this.labelProjectName.Name = "labelProjectName";
            this.labelProjectName.Size = new System.Drawing.Size(157, 16);
            this.labelProjectName.TabIndex = 3;
            this.labelProjectName.Text = "プロジェクト名（案件名）";
            // 
            // labelInputProjectDescription
            // 
            this.labelInputProjectDescription.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.labelInputProjectDescription.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.labelInputProjectDescription.Location = new System.Drawing.Point(49, 40);
            this.labelInputProjectDescription.Name = "labelInputProjectDescription";
            this.labelInputProjectDescription.Size = new System.Drawing.Size(523, 330);
            this.labelInputProjectDescription.TabIndex = 2;
            this.labelInputProjectDescription.Text = "まずプロジェクト名（案件名）を指定してください。\n\nすでに存在するプロジェクトは指定できません。";
            // 
            // labelInputProjectTitle
            // 
            this.labelInputProjectTitle.AutoSize = true;
            this.labelInputProjectTitle.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.labelInputProjectTitle.Location = new System.Drawing.Point(6, 17);
            this.labelInputProjectTitle.Name = "labelInputProjectTitle";
            this.labelInputProjectTitle.Size = new System.Drawing.Size(148, 16);
            this.labelInputProjectTitle.TabIndex = 1;
            this.labelInputProjectTitle.Text = "プロジェクト名の入力";
            // 
            // tubSelectMode
            // 
            this.tubSelectMode.Controls.Add(this.radioButtonInitialSelected);
            this.tubSelectMode.Controls.Add(this.radioButtonEditProject);
            this.tubSelectMode.Controls.Add(this.radioButtonNewProject);
            this.tubSelectMode.Controls.Add(this.label7);
            this.tubSelectMode.Controls.Add(this.label6);
            this.tubSelectMode.Location = new System.Drawing.Point(4, 22);
            this.tubSelectMode.Name = "tubSelectMode";
            this.tubSelectMode.Size = new System.Drawing.Size(581, 380);
            this.tubSelectMode.TabIndex = 13;
            this.tubSelectMode.Text = "プロジェクトの新規/編集の選択";
            this.tubSelectMode.UseVisualStyleBackColor = true;
            // 
            // radioButtonInitialSelected
            // 
            this.radioButtonInitialSelected.Appearance = System.Windows.Forms.Appearance.Button;
            this.radioButtonInitialSelected.Checked = true;
            this.radioButtonInitialSelected.Enabled = false;
            this.radioButtonInitialSelected.Location = new System.Drawing.Point(51, 251);
            this.radioButtonInitialSelected.Name = "radioButtonInitialSelected";
            this.radioButtonInitialSelected.Size = new System.Drawing.Size(502, 47);
            this.radioButtonInitialSelected.TabIndex = 9;
            this.radioButtonInitialSelected.TabStop = true;
            this.radioButtonInitialSelected.Text = "初期選択状態";
            this.radioButtonInitialSelected.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.radioButtonInitialSelected.UseVisualStyleBackColor = true;
            this.radioButtonInitialSelected.Visible = false;
            this.radioButtonInitialSelected.CheckedChanged += new System.EventHandler(this.radioButtonSelectMode_CheckedChange);
            // 
            // radioButtonEditProject
            // 
            this.radioButtonEditProject.Appearance = System.Windows.Forms.Appearance.Button;
            this.radioButtonEditProject.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.radioButtonEditProject.Location = new System.Drawing.Point(305, 106);
            this.radioButtonEditProject.Name = "radioButtonEditProject";
            this.radioButtonEditProject.Size = new System.Drawing.Size(248, 139);
            this.radioButtonEditProject.TabIndex = 8;
            this.radioButtonEditProject.Text = "既存プロジェクトの\r\n編集";
            this.radioButtonEditProject.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.radioButtonEditProject.UseVisualStyleBackColor = true;
            // 
            // radioButtonNewProject
            // 
            this.radioButtonNewProject.Appearance = System.Windows.Forms.Appearance.Button;
            this.radioButtonNewProject.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.radioButtonNewProject.Location = new System.Drawing.Point(51, 106);
            this.radioButtonNewProject.Name = "radioButtonNewProject";
            this.radioButtonNewProject.Size = new System.Drawing.Size(248, 139);
            this.radioButtonNewProject.TabIndex = 7;
            this.radioButtonNewProject.Text = "プロジェクトの\r\n新規作成";
            this.radioButtonNewProject.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.radioButtonNewProject.UseVisualStyleBackColor = true;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label7.Location = new System.Drawing.Point(6, 17);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(222, 16);
            this.label7.TabIndex = 4;
            this.label7.Text = "プロジェクトの新規/編集の選択";
            // 
            // label6
            // 
            this.label6.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.label6.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label6.Location = new System.Drawing.Point(49, 40);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(525, 330);
            this.label6.TabIndex = 3;
            this.label6.Text = "プロジェクトを新規作成するか、\r\n既存のプロジェクトを編集するかを選択してください。";
            // 
            // tabWelcome
            // 
            this.tabWelcome.Controls.Add(this.labelWelcomeDescription);
            this.tabWelcome.Controls.Add(this.labelWelcomeTitle);
            this.tabWelcome.Location = new System.Drawing.Point(4, 22);
            this.tabWelcome.Name = "tabWelcome";
            this.tabWelcome.Padding = new System.Windows.Forms.Padding(3);
            this.tabWelcome.Size = new System.Drawing.Size(581, 380);
            this.tabWelcome.TabIndex = 0;
            this.tabWelcome.Text = "ようこそ";
            this.tabWelcome.UseVisualStyleBackColor = true;
            // 
            // labelWelcomeDescription
            // 
            this.labelWelcomeDescription.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.labelWelcomeDescription.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.labelWelcomeDescription.Location = new System.Drawing.Point(49, 36);
            this.labelWelcomeDescription.Name = "labelWelcomeDescription";
            this.labelWelcomeDescription.Size = new System.Drawing.Size(525, 330);
            this.labelWelcomeDescription.TabIndex = 1;
            this.labelWelcomeDescription.Text = "ここではプロジェクト作成のお手伝いをします。";
            // 
            // labelWelcomeTitle
            // 
            this.labelWelcomeTitle.AutoSize = true;
            this.labelWelcomeTitle.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.labelWelcomeTitle.Location = new System.Drawing.Point(6, 13);
            this.labelWelcomeTitle.Name = "labelWelcomeTitle";
            this.labelWelcomeTitle.Size = new System.Drawing.Size(57, 16);
            this.labelWelcomeTitle.TabIndex = 0;
            this.labelWelcomeTitle.Text = "ようこそ";
            // 
            // tabWizard
            // 
            this.tabWizard.Controls.Add(this.tabWelcome);
            this.tabWizard.Controls.Add(this.tubSelectMode);
            this.tabWizard.Controls.Add(this.tabInputProject);
            this.tabWizard.Controls.Add(this.tabSelectType);
            this.tabWizard.Controls.Add(this.tabInputPage);
            this.tabWizard.Controls.Add(this.tabInputFolder);
            this.tabWizard.Controls.Add(this.tabSelectZuwaku);
            this.tabWizard.Controls.Add(this.tabInputScale);
            this.tabWizard.Controls.Add(this.tabInputTitleBlock);
            this.tabWizard.Controls.Add(this.tabConfirmCircuit);
            this.tabWizard.Controls.Add(this.tabConfirmLayout);
            this.tabWizard.Controls.Add(this.tabConfirmFolder);
            this.tabWizard.Controls.Add(this.tabComfirmNext);
            this.tabWizard.Controls.Add(this.tabFinish);
            this.tabWizard.Controls.Add(this.LoadToProjectManager);
            this.tabWizard.Location = new System.Drawing.Point(3, 1);
            this.tabWizard.Name = "tabWizard";
            this.tabWizard.SelectedIndex = 0;
            this.tabWizard.Size = new System.Drawing.Size(589, 406);
            this.tabWizard.TabIndex = 1;
            this.tabWizard.Selected += new System.Windows.Forms.TabControlEventHandler(this.tabControl1_Selected);
            // 
            // labelSelectTypeTree
            // 
            this.labelSelectTypeTree.AutoSize = true;
            this.labelSelectTypeTree.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.labelSelectTypeTree.Location = new System.Drawing.Point(598, 23);
            this.labelSelectTypeTree.Name = "labelSelectTypeTree";
            this.labelSelectTypeTree.Size = new System.Drawing.Size(98, 16);
            this.labelSelectTypeTree.TabIndex = 7;
            this.labelSelectTypeTree.Text = "追加する位置";
            // 
            // treeViewSelectTypeTree
            // 
            this.treeViewSelectTypeTree.HideSelection = false;
            this.treeViewSelectTypeTree.Location = new System.Drawing.Point(594, 44);
            this.treeViewSelectTypeTree.Name = "treeViewSelectTypeTree";
            this.treeViewSelectTypeTree.Size = new System.Drawing.Size(188, 353);
            this.treeViewSelectTypeTree.TabIndex = 6;
            this.treeViewSelectTypeTree.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.treeViewSelectTypeTree_Selected);
            // 
            // FormWizardProject
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(800, 450);
            this.ControlBox = false;
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.labelSelectTypeTree);
            this.Controls.Add(this.treeViewSelectTypeTree);
            this.Controls.Add(this.tabWizard);
            this.MinimumSize = this.Size;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "FormWizardProject";
            this.Text = "プロジェクト作成ウィザード";
            this.Load += new System.EventHandler(this.FormWizardProject_Load);
            this.panel1.ResumeLayout(false);
            this.LoadToProjectManager.ResumeLayout(false);
            this.LoadToProjectManager.PerformLayout();
            this.tabFinish.ResumeLayout(false);
            this.tabFinish.PerformLayout();
            this.tabComfirmNext.ResumeLayout(false);
            this.tabComfirmNext.PerformLayout();
            this.tabConfirmFolder.ResumeLayout(false);
            this.tabConfirmFolder.PerformLayout();
            this.tabConfirmLayout.ResumeLayout(false);
            this.tabConfirmLayout.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewConfirmLayoutTitleBlock)).EndInit();
            this.tabConfirmCircuit.ResumeLayout(false);
            this.tabConfirmCircuit.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewConfirmCircuitTitleBlock)).EndInit();
            this.tabInputTitleBlock.ResumeLayout(false);
            this.tabInputTitleBlock.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewTitleBlock)).EndInit();
            this.tabInputScale.ResumeLayout(false);
            this.tabInputScale.PerformLayout();
            this.tabSelectZuwaku.ResumeLayout(false);
            this.tabSelectZuwaku.PerformLayout();
            this.tabInputFolder.ResumeLayout(false);
            this.tabInputFolder.PerformLayout();
            this.tabInputPage.ResumeLayout(false);
            this.tabInputPage.PerformLayout();
            this.tabSelectType.ResumeLayout(false);
            this.tabSelectType.PerformLayout();
            this.tabInputProject.ResumeLayout(false);
            this.tabInputProject.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewProjectTitleBlock)).EndInit();
            this.tubSelectMode.ResumeLayout(false);
            this.tubSelectMode.PerformLayout();
            this.tabWelcome.ResumeLayout(false);
            this.tabWelcome.PerformLayout();
            this.tabWizard.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Button buttonCancel;
        private System.Windows.Forms.Button buttonNext;
        private System.Windows.Forms.Button buttonPrevious;
        private System.Windows.Forms.FolderBrowserDialog wizardFolderBrowser;
        private System.Windows.Forms.TabPage LoadToProjectManager;
        private System.Windows.Forms.CheckBox checkBoxShowUpWizardOnStartup;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TabPage tabFinish;
        private System.Windows.Forms.Label labelFinishDescription;
        private System.Windows.Forms.Label labelFinishTitle;
        private System.Windows.Forms.TabPage tabComfirmNext;
        private System.Windows.Forms.Label labelComfirmNextDescription;
        private System.Windows.Forms.Label labelComfirmNextTitle;
        private System.Windows.Forms.TabPage tabConfirmFolder;
        private System.Windows.Forms.TextBox textBoxConfirmFolderFolderName;
        private System.Windows.Forms.TextBox textBoxConfirmFolderType;
        private System.Windows.Forms.Label labelConfirmFolderFolderName;
        private System.Windows.Forms.Label labelConfirmFolderType;
        private System.Windows.Forms.Label labelConfirmFolderDescription;
        private System.Windows.Forms.Label labelConfirmFolderTitle;
        private System.Windows.Forms.TabPage tabConfirmLayout;
        private System.Windows.Forms.DataGridView dataGridViewConfirmLayoutTitleBlock;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn3;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn4;
        private System.Windows.Forms.TextBox textBoxConfirmLayoutScale2;
        private System.Windows.Forms.TextBox textBoxConfirmLayoutScale1;
        private System.Windows.Forms.TextBox textBoxConfirmLayoutZuwaku;
        private System.Windows.Forms.TextBox textBoxConfirmLayoutPageName;
        private System.Windows.Forms.TextBox textBoxConfirmLayoutType;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label labelConfirmLayoutTitleBlock;
        private System.Windows.Forms.Label labelConfirmLayoutScale1;
        private System.Windows.Forms.Label labelConfirmLayoutZuwaku;
        private System.Windows.Forms.Label labelConfirmLayoutPageName;
        private System.Windows.Forms.Label labelConfirmLayoutType;
        private System.Windows.Forms.Label labelConfirmLayoutDescription;
        private System.Windows.Forms.Label labelConfirmLayoutTitle;
        private System.Windows.Forms.TabPage tabConfirmCircuit;
        private System.Windows.Forms.DataGridView dataGridViewConfirmCircuitTitleBlock;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn2;
        private System.Windows.Forms.TextBox textBoxConfirmCircuitZuwaku;
        private System.Windows.Forms.TextBox textBoxConfirmCircuitPageName;
        private System.Windows.Forms.TextBox textBoxConfirmCircuitType;
        private System.Windows.Forms.Label labelConfirmCircuitTitleBlock;
        private System.Windows.Forms.Label labelConfirmCircuitZuwaku;
        private System.Windows.Forms.Label labelConfirmCircuitPageName;
        private System.Windows.Forms.Label labelConfirmCircuitType;
        private System.Windows.Forms.Label labelConfirmCircuitDescription;
        private System.Windows.Forms.Label labelConfirmCircuitTitle;
        private System.Windows.Forms.TabPage tabInputTitleBlock;
        private System.Windows.Forms.DataGridView dataGridViewTitleBlock;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnTag;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnData;
        private System.Windows.Forms.Label labelInputTitleBlockDescription;
        private System.Windows.Forms.Label labelInputTitleBlockTitle;
        private System.Windows.Forms.TabPage tabInputScale;
        private System.Windows.Forms.TextBox textBoxScale2;
        private System.Windows.Forms.TextBox textBoxScale1;
        private System.Windows.Forms.Label labelScale2;
        private System.Windows.Forms.Label labelScale1;
        private System.Windows.Forms.Label labelInputScaleDescription;
        private System.Windows.Forms.Label labelInputScaleTitle;
        private System.Windows.Forms.TabPage tabSelectZuwaku;
        private System.Windows.Forms.ComboBox comboBoxZuwaku;
        private System.Windows.Forms.Label labelZuwaku;
        private System.Windows.Forms.Label labelSelectZuwakuDescription;
        private System.Windows.Forms.Label labelSelectZuwakuTitle;
        private System.Windows.Forms.TabPage tabInputFolder;
        private System.Windows.Forms.TextBox textBoxFolderName;
        private System.Windows.Forms.Label labelFolderName;
        private System.Windows.Forms.Label labelInputFolderDescription;
        private System.Windows.Forms.Label labelInputFolderTitle;
        private System.Windows.Forms.TabPage tabInputPage;
        private System.Windows.Forms.TextBox textBoxPageName;
        private System.Windows.Forms.Label labelPageName;
        private System.Windows.Forms.Label labelInputPageDescription;
        private System.Windows.Forms.Label labelInputPageTitle;
        private System.Windows.Forms.TabPage tabSelectType;
        private System.Windows.Forms.RadioButton radioButtonInitial;
        private System.Windows.Forms.RadioButton radioButtonFolder;
        private System.Windows.Forms.RadioButton radioButtonLayout;
        private System.Windows.Forms.RadioButton radioButtonCircuit;
        private System.Windows.Forms.Label labelSelectTypeDescription;
        private System.Windows.Forms.Label labelSelectTypeTitle;
        private System.Windows.Forms.TabPage tabInputProject;
        private System.Windows.Forms.Button button_Browser;
        private System.Windows.Forms.TextBox textBoxProjectFolder;
        private System.Windows.Forms.TextBox textBoxProjectName;
        private System.Windows.Forms.Label labelProjectFolder;
        private System.Windows.Forms.Label labelProjectName;
        private System.Windows.Forms.Label labelInputProjectDescription;
        private System.Windows.Forms.Label labelInputProjectTitle;
        private System.Windows.Forms.TabPage tubSelectMode;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TabPage tabWelcome;
        private System.Windows.Forms.Label labelWelcomeDescription;
        private System.Windows.Forms.Label labelWelcomeTitle;
        private System.Windows.Forms.TabControl tabWizard;
        private System.Windows.Forms.RadioButton radioButtonInitialSelected;
        private System.Windows.Forms.RadioButton radioButtonEditProject;
        private System.Windows.Forms.RadioButton radioButtonNewProject;
        private System.Windows.Forms.Label labelSelectTypeTree;
        private System.Windows.Forms.TreeView treeViewSelectTypeTree;
        private System.Windows.Forms.Button buttonNewProject;
        private System.Windows.Forms.DataGridView dataGridViewProjectTitleBlock;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnProjectTag;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnProjectData;
    }
}
