namespace RalnoVo {
	partial class FileListForm {
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing) {
			if (disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent() {
			this.components = new System.ComponentModel.Container();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
			this.MainMenu = new System.Windows.Forms.MenuStrip();
			this.FunctionMenu = new System.Windows.Forms.ToolStripMenuItem();
			this.OpenFileMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.CloseWindowMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.ConfigInfoMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.VersionInfoMenu = new System.Windows.Forms.ToolStripMenuItem();
			this.VersionInfoMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.HelpMenu = new System.Windows.Forms.ToolStripMenuItem();
			this.DAREHelpMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.ShowListCheckBox = new System.Windows.Forms.CheckBox();
			this.ExportModelButton = new System.Windows.Forms.Button();
			this.ExportLayoutButton = new System.Windows.Forms.Button();
			this.DrawingFileList = new System.Windows.Forms.DataGridView();
			this.FilePathColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.FileNameColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.FileSizeColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.AlertColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.RemoveFileColumn = new System.Windows.Forms.DataGridViewButtonColumn();
			this.CancelExportLayoutButton = new System.Windows.Forms.Button();
			this.CancelExportModelButton = new System.Windows.Forms.Button();
			this.OpenViewerButton = new System.Windows.Forms.Button();
			this.ConvertDataMessageLabel = new System.Windows.Forms.Label();
			this.ConverterTimer = new System.Windows.Forms.Timer(this.components);
			this.CancelOpenViewerButton = new System.Windows.Forms.Button();
			this.OpenFileButton = new System.Windows.Forms.Button();
			this.MainMenu.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.DrawingFileList)).BeginInit();
			this.SuspendLayout();
			// 
			// MainMenu
			// 
			this.MainMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.FunctionMenu,
            this.ConfigInfoMenuItem,
            this.VersionInfoMenu,
            this.HelpMenu});
			this.MainMenu.Location = new System.Drawing.Point(0, 0);
			this.MainMenu.Name = "MainMenu";
			this.MainMenu.Size = new System.Drawing.Size(683, 24);
			this.MainMenu.TabIndex = 0;
			this.MainMenu.Text = "menuStrip1";
			// 
			// FunctionMenu
			// 
			this.FunctionMenu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.OpenFileMenuItem,
            this.CloseWindowMenuItem});
			this.FunctionMenu.Name = "FunctionMenu";
			this.FunctionMenu.Size = new System.Drawing.Size(57, 20);
			this.FunctionMenu.Text = "機能(&F)";
			// 
			// OpenFileMenuItem
			// 
			this.OpenFileMenuItem.Name = "OpenFileMenuItem";
			this.OpenFileMenuItem.Size = new System.Drawing.Size(153, 22);
			this.OpenFileMenuItem.Text = "ファイルを開く(&O)";
			this.OpenFileMenuItem.Click += new System.EventHandler(this.OpenFileMenuItem_Click);
			// 
			// CloseWindowMenuItem
			// 
			this.CloseWindowMenuItem.Name = "CloseWindowMenuItem";
			this.CloseWindowMenuItem.Size = new System.Drawing.Size(153, 22);
			this.CloseWindowMenuItem.Text = "閉じる(&D)";
			this.CloseWindowMenuItem.Click += new System.EventHandler(this.CloseWindowMenuItem_Click);
			// 
			// ConfigInfoMenuItem
			// 
			this.ConfigInfoMenuItem.Name = "ConfigInfoMenuItem";
			this.ConfigInfoMenuItem.Size = new System.Drawing.Size(60, 20);
			this.ConfigInfoMenuItem.Text = "設定(&O)";
			this.ConfigInfoMenuItem.Click += new System.EventHandler(this.ConfigInfoMenuItem_Click);
			
			// 
			// VersionInfoMenu
			// 
			this.VersionInfoMenu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.VersionInfoMenuItem});
			this.VersionInfoMenu.Name = "VersionInfoMenu";
			this.VersionInfoMenu.Size = new System.Drawing.Size(98, 20);
			this.VersionInfoMenu.Text = "バージョン情報(&I)";
			// 
			// VersionInfoMenuItem
			// 
			this.VersionInfoMenuItem.Name = "VersionInfoMenuItem";
			this.VersionInfoMenuItem.Size = new System.Drawing.Size(158, 22);
			this.VersionInfoMenuItem.Text = "バージョン情報(&A)";
			this.VersionInfoMenuItem.Click += new System.EventHandler(this.VersionInfoMenuItem_Click);
			// 
			// HelpMenu
			// 
			this.HelpMenu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.DAREHelpMenuItem});
			this.HelpMenu.Name = "HelpMenu";
			this.HelpMenu.Size = new System.Drawing.Size(65, 20);
			this.HelpMenu.Text = "ヘルプ(&H)";
			// 
			// DAREHelpMenuItem
			// 
			this.DAREHelpMenuItem.Name = "DAREHelpMenuItem";
			this.DAREHelpMenuItem.Size = new System.Drawing.Size(152, 22);
			this.DAREHelpMenuItem.Text = "IJCAD ヘルプ(&O)";
			this.DAREHelpMenuItem.Click += new System.EventHandler(this.DAREHelpMenuItem_Click);
			// 
			// ShowListCheckBox
			// 
			this.ShowListCheckBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.ShowListCheckBox.AutoSize = true;
			this.ShowListCheckBox.Checked = true;
			this.ShowListCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
			this.ShowListCheckBox.Location = new System.Drawing.Point(236, 484);
			this.ShowListCheckBox.Name = "ShowListCheckBox";
			this.ShowListCheckBox.Size = new System.Drawing.Size(81, 16);
			this.ShowListCheckBox.TabIndex = 4;
			this.ShowListCheckBox.Text = "リストに固定";
			this.ShowListCheckBox.UseVisualStyleBackColor = true;
			// 
			// ExportModelButton
			// 
			this.ExportModelButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.ExportModelButton.Location = new System.Drawing.Point(453, 480);
			this.ExportModelButton.Name = "ExportModelButton";
			this.ExportModelButton.Size = new System.Drawing.Size(106, 23);
			this.ExportModelButton.TabIndex = 5;
			this.ExportModelButton.Text = "モデル一括変換";
			this.ExportModelButton.UseVisualStyleBackColor = true;
			this.ExportModelButton.Click += new System.EventHandler(this.ExportModelButton_Click);
			// 
			// ExportLayoutButton
			// 
			this.ExportLayoutButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.ExportLayoutButton.Location = new System.Drawing.Point(565, 480);
			this.ExportLayoutButton.Name = "ExportLayoutButton";
			this.ExportLayoutButton.Size = new System.Drawing.Size(106, 23);
			this.ExportLayoutButton.TabIndex = 7;
			this.ExportLayoutButton.Text = "レイアウト一括変換";
			this.ExportLayoutButton.UseVisualStyleBackColor = true;
			this.ExportLayoutButton.Click += new System.EventHandler(this.ExportLayoutButton_Click);
			// 
			// DrawingFileList
			// 
			this.DrawingFileList.AllowDrop = true;
			this.DrawingFileList.AllowUserToAddRows = false;
			this.DrawingFileList.AllowUserToDeleteRows = false;
			this.DrawingFileList.AllowUserToResizeRows = false;
			this.DrawingFileList.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.DrawingFileList.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
			this.DrawingFileList.BackgroundColor = System.Drawing.SystemColors.Control;
			this.DrawingFileList.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.None;
			this.DrawingFileList.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
			this.DrawingFileList.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.DrawingFileList.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.FilePathColumn,
            this.FileNameColumn,
            this.FileSizeColumn,
            this.AlertColumn,
            this.RemoveFileColumn});
			this.DrawingFileList.Location = new System.Drawing.Point(12, 27);
			this.DrawingFileList.Name = "DrawingFileList";
			this.DrawingFileList.ReadOnly = true;
			this.DrawingFileList.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
			this.DrawingFileList.RowHeadersVisible = false;
			this.DrawingFileList.RowTemplate.Height = 21;
			this.DrawingFileList.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
			this.DrawingFileList.ShowCellToolTips = false;
			this.DrawingFileList.Size = new System.Drawing.Size(659, 444);
			this.DrawingFileList.TabIndex = 0;
			this.DrawingFileList.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.DrawingFileList_CellClick);
			this.DrawingFileList.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.DrawingFileList_CellDoubleClick);
			this.DrawingFileList.DragDrop += new System.Windows.Forms.DragEventHandler(this.DrawingFileList_DragDrop);
			this.DrawingFileList.DragEnter += new System.Windows.Forms.DragEventHandler(this.DrawingFileList_DragEnter);
			// 
			// FilePathColumn
			// 
			this.FilePathColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
			this.FilePathColumn.FillWeight = 1F;
			this.FilePathColumn.HeaderText = "ファイル";
			this.FilePathColumn.Name = "FilePathColumn";
			this.FilePathColumn.ReadOnly = true;
			this.FilePathColumn.Resizable = System.Windows.Forms.DataGridViewTriState.False;
			this.FilePathColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			this.FilePathColumn.Visible = false;
			// 
			// FileNameColumn
			// 
			this.FileNameColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
			this.FileNameColumn.HeaderText = "名前";
			this.FileNameColumn.MinimumWidth = 20;
			this.FileNameColumn.Name = "FileNameColumn";
			this.FileNameColumn.ReadOnly = true;
			this.FileNameColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			// 
			// FileSizeColumn
			// 
			this.FileSizeColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
			dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
			this.FileSizeColumn.DefaultCellStyle = dataGridViewCellStyle1;
			this.FileSizeColumn.FillWeight = 25F;
			this.FileSizeColumn.HeaderText = "サイズ";
			this.FileSizeColumn.MinimumWidth = 10;
			this.FileSizeColumn.Name = "FileSizeColumn";
			this.FileSizeColumn.ReadOnly = true;
			this.FileSizeColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			// 
			// AlertColumn
			// 
			this.AlertColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
			dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
			dataGridViewCellStyle2.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
			this.AlertColumn.DefaultCellStyle = dataGridViewCellStyle2;
			this.AlertColumn.FillWeight = 15F;
			this.AlertColumn.HeaderText = "変換時間";
			this.AlertColumn.Name = "AlertColumn";
			this.AlertColumn.ReadOnly = true;
			this.AlertColumn.Resizable = System.Windows.Forms.DataGridViewTriState.False;
			this.AlertColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			// 
			// RemoveFileColumn
			// 
			this.RemoveFileColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
			dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
			dataGridViewCellStyle3.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			dataGridViewCellStyle3.ForeColor = System.Drawing.Color.Red;
			this.RemoveFileColumn.DefaultCellStyle = dataGridViewCellStyle3;
			this.RemoveFileColumn.FillWeight = 15F;
			this.RemoveFileColumn.HeaderText = "×";
			this.RemoveFileColumn.Name = "RemoveFileColumn";
			this.RemoveFileColumn.ReadOnly = true;
			this.RemoveFileColumn.Resizable = System.Windows.Forms.DataGridViewTriState.False;
			this.RemoveFileColumn.Text = "×";
			this.RemoveFileColumn.UseColumnTextForButtonValue = true;
			// 
			// CancelExportLayoutButton
			// 
			this.CancelExportLayoutButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.CancelExportLayoutButton.Location = new System.Drawing.Point(565, 480);
			this.CancelExportLayoutButton.Name = "CancelExportLayoutButton";
			this.CancelExportLayoutButton.Size = new System.Drawing.Size(106, 23);
			this.CancelExportLayoutButton.TabIndex = 8;
			this.CancelExportLayoutButton.Text = "一括変換中断";
			this.CancelExportLayoutButton.UseVisualStyleBackColor = true;
			this.CancelExportLayoutButton.Click += new System.EventHandler(this.CancelExportLayoutButton_Click);
			// 
			// CancelExportModelButton
			// 
			this.CancelExportModelButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.CancelExportModelButton.Location = new System.Drawing.Point(453, 480);
			this.CancelExportModelButton.Name = "CancelExportModelButton";
			this.CancelExportModelButton.Size = new System.Drawing.Size(106, 23);
			this.CancelExportModelButton.TabIndex = 6;
			this.CancelExportModelButton.Text = "一括変換中断";
			this.CancelExportModelButton.UseVisualStyleBackColor = true;
			this.CancelExportModelButton.Click += new System.EventHandler(this.CancelExportModelButton_Click);
			// 
			// OpenViewerButton
			// 
			this.OpenViewerButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.OpenViewerButton.Location = new System.Drawing.Point(124, 480);
			this.OpenViewerButton.Name = "OpenViewerButton";
			this.OpenViewerButton.Size = new System.Drawing.Size(106, 23);
			this.OpenViewerButton.TabIndex = 2;
			this.OpenViewerButton.Text = "ビューワーで開く";
			this.OpenViewerButton.UseVisualStyleBackColor = true;
			this.OpenViewerButton.Click += new System.EventHandler(this.OpenViewerButton_Click);
			// 
			// ConvertDataMessageLabel
			// 
			this.ConvertDataMessageLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.ConvertDataMessageLabel.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.ConvertDataMessageLabel.ForeColor = System.Drawing.Color.Red;
			this.ConvertDataMessageLabel.Location = new System.Drawing.Point(358, 480);
			this.ConvertDataMessageLabel.Name = "ConvertDataMessageLabel";
			this.ConvertDataMessageLabel.Size = new System.Drawing.Size(93, 23);
			this.ConvertDataMessageLabel.TabIndex = 8;
			this.ConvertDataMessageLabel.Text = "変換中．";
			this.ConvertDataMessageLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// ConverterTimer
			// 
			this.ConverterTimer.Interval = 1000;
			this.ConverterTimer.Tick += new System.EventHandler(this.ConverterTimer_Tick);
			// 
			// CancelOpenViewerButton
			// 
			this.CancelOpenViewerButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.CancelOpenViewerButton.Location = new System.Drawing.Point(124, 480);
			this.CancelOpenViewerButton.Name = "CancelOpenViewerButton";
			this.CancelOpenViewerButton.Size = new System.Drawing.Size(106, 23);
			this.CancelOpenViewerButton.TabIndex = 3;
			this.CancelOpenViewerButton.Text = "ビューワー表示中断";
			this.CancelOpenViewerButton.UseVisualStyleBackColor = true;
			this.CancelOpenViewerButton.Click += new System.EventHandler(this.CancelOpenViewerButton_Click);
			// 
			// OpenFileButton
			// 
			this.OpenFileButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.OpenFileButton.Location = new System.Drawing.Point(12, 480);
			this.OpenFileButton.Name = "OpenFileButton";
			this.OpenFileButton.Size = new System.Drawing.Size(106, 23);
			this.OpenFileButton.TabIndex = 1;
			this.OpenFileButton.Text = "ファイルを開く";
			this.OpenFileButton.UseVisualStyleBackColor = true;
			this.OpenFileButton.Click += new System.EventHandler(this.OpenFileButton_Click);
			// 
			// FileListForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(683, 515);
			this.Controls.Add(this.OpenFileButton);
			this.Controls.Add(this.ConvertDataMessageLabel);
			this.Controls.Add(this.OpenViewerButton);
			this.Controls.Add(this.DrawingFileList);
			this.Controls.Add(this.ExportLayoutButton);
			this.Controls.Add(this.ExportModelButton);
			this.Controls.Add(this.ShowListCheckBox);
			this.Controls.Add(this.MainMenu);
			this.Controls.Add(this.CancelExportLayoutButton);
			this.Controls.Add(this.CancelExportModelButton);
			this.Controls.Add(this.CancelOpenViewerButton);
			this.MainMenuStrip = this.MainMenu;
			this.MinimumSize = new System.Drawing.Size(400, 300);
			this.Name = "FileListForm";
			this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Show;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "DARE Auto";
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FileListForm_FormClosing);
			this.Load += new System.EventHandler(this.FileListForm_Load);
			this.MainMenu.ResumeLayout(false);
			this.MainMenu.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.DrawingFileList)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		#endregion

		private System.Windows.Forms.MenuStrip MainMenu;
		private System.Windows.Forms.ToolStripMenuItem FunctionMenu;
		private System.Windows.Forms.ToolStripMenuItem OpenFileMenuItem;
		private System.Windows.Forms.ToolStripMenuItem CloseWindowMenuItem;
		private System.Windows.Forms.ToolStripMenuItem VersionInfoMenu;
		private System.Windows.Forms.ToolStripMenuItem HelpMenu;
		private System.Windows.Forms.CheckBox ShowListCheckBox;
		private System.Windows.Forms.Button ExportModelButton;
		private System.Windows.Forms.Button ExportLayoutButton;
		private System.Windows.Forms.DataGridView DrawingFileList;
		private System.Windows.Forms.ToolStripMenuItem VersionInfoMenuItem;
		private System.Windows.Forms.ToolStripMenuItem DAREHelpMenuItem;
		private System.Windows.Forms.Button CancelExportLayoutButton;
		private System.Windows.Forms.Button CancelExportModelButton;
		private System.Windows.Forms.Button OpenViewerButton;
		private System.Windows.Forms.Label ConvertDataMessageLabel;
		private System.Windows.Forms.Timer ConverterTimer;
		private System.Windows.Forms.Button CancelOpenViewerButton;
		private System.Windows.Forms.DataGridViewTextBoxColumn FilePathColumn;
		private System.Windows.Forms.DataGridViewTextBoxColumn FileNameColumn;
		private System.Windows.Forms.DataGridViewTextBoxColumn FileSizeColumn;
		private System.Windows.Forms.DataGridViewTextBoxColumn AlertColumn;
		private System.Windows.Forms.DataGridViewButtonColumn RemoveFileColumn;
		private System.Windows.Forms.ToolStripMenuItem ConfigInfoMenuItem;
		private System.Windows.Forms.Button OpenFileButton;
	}

}
