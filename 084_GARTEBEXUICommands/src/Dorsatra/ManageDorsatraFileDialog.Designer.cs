namespace GARTEBEX.UI.Commands.Dorsatra
{
    partial class ManageDorsatraFileDialog
    {
        /// <summary>
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージド リソースを破棄する場合は true を指定します。</param>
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ManageDorsatraFileDialog));
            this._data = new System.Windows.Forms.DataGridView();
            this._colName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this._colState = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this._colFormat = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this._colPublishDate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this._colDescription = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this._colDelete = new System.Windows.Forms.DataGridViewImageColumn();
            this._bindingSource = new System.Windows.Forms.BindingSource(this.components);
            this._btnClose = new System.Windows.Forms.Button();
            this._lblList = new System.Windows.Forms.Label();
            this._btnRemoveFiles = new System.Windows.Forms.Button();
            this._lblFolder = new System.Windows.Forms.Label();
            this._browseFile = new Brimeto.Vce.UI.Controls.BrowseFile();
            this._helpProvider = new Brimeto.Vce.UI.Controls.IndependentZHelpProvider();
            ((System.ComponentModel.ISupportInitialize)(this._data)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._bindingSource)).BeginInit();
            this.SuspendLayout();
            // 
            // _data
            // 
            this._data.AllowUserToAddRows = false;
            this._data.AllowUserToDeleteRows = false;
            this._data.AllowUserToResizeRows = false;
            resources.ApplyResources(this._data, "_data");
            this._data.AutoGenerateColumns = false;
            this._data.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this._data.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this._colName,
            this._colState,
            this._colFormat,
            this._colPublishDate,
            this._colDescription,
            this._colDelete});
            this._data.DataSource = this._bindingSource;
            this._data.Name = "_data";
            this._data.RowHeadersVisible = false;
            this._data.RowTemplate.Height = 21;
            this._data.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this._data.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this._data_CellClick);
            this._data.ColumnHeaderMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this._data_ColumnHeaderMouseClick);
            // 
            // _colName
            // 
            this._colName.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this._colName.DataPropertyName = "ProjectName";
            this._colName.FillWeight = 150F;
            resources.ApplyResources(this._colName, "_colName");
            this._colName.Name = "_colName";
            this._colName.ReadOnly = true;
            // 
            // _colState
            // 
            this._colState.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this._colState.DataPropertyName = "State";
            this._colState.FillWeight = 60F;
            resources.ApplyResources(this._colState, "_colState");
            this._colState.Name = "_colState";
            this._colState.ReadOnly = true;
            // 
            // _colFormat
            // 
            this._colFormat.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this._colFormat.DataPropertyName = "Type";
            this._colFormat.FillWeight = 80F;
            resources.ApplyResources(this._colFormat, "_colFormat");
            this._colFormat.Name = "_colFormat";
            this._colFormat.ReadOnly = true;
            // 
            // _colPublishDate
            // 
            this._colPublishDate.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this._colPublishDate.DataPropertyName = "ExportedDate";
            this._colPublishDate.FillWeight = 80F;
            resources.ApplyResources(this._colPublishDate, "_colPublishDate");
            this._colPublishDate.Name = "_colPublishDate";
            this._colPublishDate.ReadOnly = true;
            // 
            // _colDescription
            // 
            this._colDescription.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this._colDescription.DataPropertyName = "Description";
            this._colDescription.FillWeight = 80F;
            resources.ApplyResources(this._colDescription, "_colDescription");
            this._colDescription.Name = "_colDescription";
            this._colDescription.ReadOnly = true;
            // 
            // _colDelete
            // 
            resources.ApplyResources(this._colDelete, "_colDelete");
            this._colDelete.Image = global::GARTEBEX.UI.Commands.Properties.Resources.Delete;
            this._colDelete.Name = "_colDelete";
            this._colDelete.ReadOnly = true;
            // 
            // _bindingSource
            // 
            this._bindingSource.DataSource = typeof(ExportedDorsatraData);
            // 
            // _btnClose
            // 
            resources.ApplyResources(this._btnClose, "_btnClose");
            this._btnClose.Name = "_btnClose";
            this._btnClose.UseVisualStyleBackColor = true;
            this._btnClose.Click += new System.EventHandler(this._btnClose_Click);
            // 
            // _lblList
            // 
            resources.ApplyResources(this._lblList, "_lblList");
            this._lblList.Name = "_lblList";
            // 
            // _btnRemoveFiles
            // 
            resources.ApplyResources(this._btnRemoveFiles, "_btnRemoveFiles");
            this._btnRemoveFiles.Name = "_btnRemoveFiles";
            this._btnRemoveFiles.UseVisualStyleBackColor = true;
            this._btnRemoveFiles.Click += new System.EventHandler(this._btnRemoveFiles_Click);
            // 
            // _lblFolder
            // 
            resources.ApplyResources(this._lblFolder, "_lblFolder");
            this._lblFolder.Name = "_lblFolder";
            // 
            // _browseFile
            // 
            resources.ApplyResources(this._browseFile, "_browseFile");
            this._browseFile.BackColor = System.Drawing.Color.Transparent;
            this._browseFile.FileDialogType = default(Brimeto.Sdk.UI.enumFileDialogType);
            this._browseFile.Name = "_browseFile";
            this._browseFile.StatusProvider = null;
            this._browseFile.TextChanged += new System.EventHandler(this._browseFile_TextChanged);
            // 
            // ManageDorsatraFileDialog
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._browseFile);
            this.Controls.Add(this._lblFolder);
            this.Controls.Add(this._btnRemoveFiles);
            this.Controls.Add(this._lblList);
            this.Controls.Add(this._btnClose);
            this.Controls.Add(this._data);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ManageDorsatraFileDialog";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.CancelButton = this._btnClose;
            ((System.ComponentModel.ISupportInitialize)(this._data)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._bindingSource)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.DataGridView _data;
        private System.Windows.Forms.Button _btnClose;
        private System.Windows.Forms.Label _lblList;
        private System.Windows.Forms.BindingSource _bindingSource;
        private System.Windows.Forms.Button _btnRemoveFiles;
        private System.Windows.Forms.Label _lblFolder;
        private Brimeto.Vce.UI.Controls.BrowseFile _browseFile;
        private System.Windows.Forms.DataGridViewTextBoxColumn _colName;
        private System.Windows.Forms.DataGridViewTextBoxColumn _colState;
        private System.Windows.Forms.DataGridViewTextBoxColumn _colFormat;
        private System.Windows.Forms.DataGridViewTextBoxColumn _colPublishDate;
        private System.Windows.Forms.DataGridViewTextBoxColumn _colDescription;
        private System.Windows.Forms.DataGridViewImageColumn _colDelete;
        private Brimeto.Vce.UI.Controls.IndependentZHelpProvider _helpProvider;
    }
}
