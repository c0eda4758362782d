using System.Collections.Generic;
using System.Windows.Forms;
using EVNETO.Common.Attribute;

namespace EVNETO.Command.Cable
{
    partial class FormEditCableSymbol
    {
         private static readonly IDictionary<string, int> AttributeKeyOrderMap = new Dictionary<string, int>
        {
            { "TAG", 1 },
            { "LOCATION", 2 },
            { "MAKER", 3 },
            { "CATALOGNO", 4 },
            { "WIRENUMBER", 5 },
            { "CABLECOLOR", 6 },
            { "SIGNALNAME", 7 },
            { "TERMINALBLOCKNO", 8 },
            { "TERMINAL", 9 },
            { "CABLELENGTH", 10 }
        };

        // 属性表示順
        public static int AttributeKeyDisplayOrder(AttributeField attr1, AttributeField attr2)
        {
            int key1 = AttributeKeyOrderMap.ContainsKey(attr1.Tag) ? AttributeKeyOrderMap[attr1.Tag] : int.MaxValue;
            int key2 = AttributeKeyOrderMap.ContainsKey(attr2.Tag) ? AttributeKeyOrderMap[attr2.Tag] : int.MaxValue;
            //整列順が同じ場合、タグでソートする
            if (key1 != key2)
            {
                return key1 - key2;
            }
            return attr1.Tag.CompareTo(attr2.Tag);
        }

        public bool IsPrimary
        {
            get { return this.checkPrimary.Checked; }
            set { this.checkPrimary.Checked = value; }
        }

        public bool ShowPrimaryCheck
        {
            get { return this.checkPrimary.Visible; }
            set { this.checkPrimary.Visible = value; }
        }

        public bool ShowCatalogLink
        {
            get { return this.btnCatalog.Visible; }
            set { this.btnCatalog.Visible = value; }
        }

        public bool CanEditValue
        {
            get { return !this.ClmTextString.ReadOnly; }
            set { this.ClmTextString.ReadOnly = !value; }
        }

        /// <summary>
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージド リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナーで生成されたコード

        /// <summary>
        /// デザイナー サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディターで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.attributeSettingBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.btnCatalog = new System.Windows.Forms.Button();
            this.btnOK = new System.Windows.Forms.Button();
            this.button2 = new System.Windows.Forms.Button();
            this.gridAtt = new System.Windows.Forms.DataGridView();
            this.ClmIsDisplay = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.ClmTag = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.ClmPrompt = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ClmTextString = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ClmHeight = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ClmTextStyle = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.ClmLayer = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.btnCancel = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.chkAllAtt = new System.Windows.Forms.CheckBox();
            this.checkPrimary = new System.Windows.Forms.CheckBox();
            ((System.ComponentModel.ISupportInitialize)(this.attributeSettingBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridAtt)).BeginInit();
            this.SuspendLayout();
            // 
            // btnCatalog
            // 
            this.btnCatalog.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnCatalog.Location = new System.Drawing.Point(16, 700);
            this.btnCatalog.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.btnCatalog.Name = "btnCatalog";
            this.btnCatalog.Size = new System.Drawing.Size(125, 50);
            this.btnCatalog.TabIndex = 2;
            this.btnCatalog.Text = "カタログとリンク";
            this.btnCatalog.UseVisualStyleBackColor = true;
            this.btnCatalog.Click += new System.EventHandler(this.btnCatalog_Click);
            // 
            // btnOK
            // 
            this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOK.Location = new System.Drawing.Point(255, 700);
            this.btnOK.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(125, 50);
            this.btnOK.TabIndex = 3;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // button2
            // 
            this.button2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.button2.Location = new System.Drawing.Point(279, -138);
            this.button2.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(104, 50);
            this.button2.TabIndex = 12;
            this.button2.Text = "カタログ参照";
            this.button2.UseVisualStyleBackColor = true;
            // 
            // gridAtt
            // 
            this.gridAtt.AllowUserToAddRows = false;
            this.gridAtt.AllowUserToDeleteRows = false;
            this.gridAtt.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gridAtt.AutoGenerateColumns = false;
            this.gridAtt.ColumnHeadersHeight = 32;
            this.gridAtt.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.gridAtt.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ClmIsDisplay,
            this.ClmTag,
            this.ClmPrompt,
            this.ClmTextString,
            this.ClmHeight,
            this.ClmTextStyle,
            this.ClmLayer});
            this.gridAtt.DataSource = this.attributeSettingBindingSource;
            this.gridAtt.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.gridAtt.Location = new System.Drawing.Point(16, 20);
            this.gridAtt.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.gridAtt.Name = "gridAtt";
            this.gridAtt.RowHeadersVisible = false;
            this.gridAtt.RowHeadersWidth = 51;
            this.gridAtt.RowTemplate.Height = 21;
            this.gridAtt.Size = new System.Drawing.Size(497, 633);
            this.gridAtt.TabIndex = 0;
            this.gridAtt.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.gridAtt_DataError);
            this.gridAtt.CellEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.gridAtt_CellEnter);
            // 
            // ClmIsDisplay
            // 
            this.ClmIsDisplay.DataPropertyName = "IsDisplay";
            this.ClmIsDisplay.HeaderText = "表示";
            this.ClmIsDisplay.MinimumWidth = 6;
            this.ClmIsDisplay.Name = "ClmIsDisplay";
            this.ClmIsDisplay.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.ClmIsDisplay.Width = 80;
            // 
            // ClmTag
            // 
            this.ClmTag.DataPropertyName = "Tag";
            this.ClmTag.HeaderText = "属性";
            this.ClmTag.MinimumWidth = 6;
            this.ClmTag.Name = "ClmTag";
            this.ClmTag.ReadOnly = true;
            this.ClmTag.Visible = false;
            this.ClmTag.Width = 125;
            // 
            // ClmPrompt
            // 
            this.ClmPrompt.DataPropertyName = "Prompt";
            this.ClmPrompt.HeaderText = "属性名";
            this.ClmPrompt.MinimumWidth = 6;
            this.ClmPrompt.Name = "ClmPrompt";
            this.ClmPrompt.ReadOnly = true;
            this.ClmPrompt.Width = 125;
            // 
            // ClmTextString
            // 
            this.ClmTextString.DataPropertyName = "TextString";
            this.ClmTextString.HeaderText = "属性値";
            this.ClmTextString.MinimumWidth = 6;
            this.ClmTextString.Name = "ClmTextString";
            this.ClmTextString.Width = 150;
            // 
            // ClmHeight
            // 
            this.ClmHeight.DataPropertyName = "Height";
            this.ClmHeight.HeaderText = "高さ";
            this.ClmHeight.MinimumWidth = 6;
            this.ClmHeight.Name = "ClmHeight";
            this.ClmHeight.Width = 50;
            // 
            // ClmTextStyle
            // 
            this.ClmTextStyle.DataPropertyName = "TextStyle";
            this.ClmTextStyle.HeaderText = "文字スタイル";
            this.ClmTextStyle.MinimumWidth = 6;
            this.ClmTextStyle.Name = "ClmTextStyle";
            this.ClmTextStyle.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.ClmTextStyle.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.ClmTextStyle.Visible = false;
            this.ClmTextStyle.Width = 125;
            // 
            // ClmLayer
            // 
            this.ClmLayer.DataPropertyName = "Layer";
            this.ClmLayer.HeaderText = "画層";
            this.ClmLayer.MinimumWidth = 6;
            this.ClmLayer.Name = "ClmLayer";
            this.ClmLayer.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.ClmLayer.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.ClmLayer.Visible = false;
            this.ClmLayer.Width = 150;
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(388, 700);
            this.btnCancel.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(125, 50);
            this.btnCancel.TabIndex = 4;
            this.btnCancel.Text = "キャンセル";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(45, 283);
            this.label1.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(336, 128);
            this.label1.TabIndex = 99;
            this.label1.Text = "エラーメッセージ";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.label1.Visible = false;
            // 
            // chkAllAtt
            // 
            this.chkAllAtt.AutoSize = true;
            this.chkAllAtt.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.chkAllAtt.Location = new System.Drawing.Point(19, 25);
            this.chkAllAtt.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.chkAllAtt.Name = "chkAllAtt";
            this.chkAllAtt.Size = new System.Drawing.Size(61, 24);
            this.chkAllAtt.TabIndex = 0;
            this.chkAllAtt.Text = "表示";
            this.chkAllAtt.UseVisualStyleBackColor = false;
            this.chkAllAtt.CheckedChanged += new System.EventHandler(this.chkAllAtt_CheckedChanged);
            // 
            // checkPrimary
            // 
            this.checkPrimary.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.checkPrimary.AutoSize = true;
            this.checkPrimary.Location = new System.Drawing.Point(19, 666);
            this.checkPrimary.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.checkPrimary.Name = "checkPrimary";
            this.checkPrimary.Size = new System.Drawing.Size(85, 24);
            this.checkPrimary.TabIndex = 1;
            this.checkPrimary.Text = "プライマリ";
            this.checkPrimary.UseVisualStyleBackColor = true;
            // 
            // FormEditCableSymbol
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 20F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(528, 770);
            this.Controls.Add(this.checkPrimary);
            this.Controls.Add(this.chkAllAtt);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.gridAtt);
            this.Controls.Add(this.btnCatalog);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.button2);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Margin = new System.Windows.Forms.Padding(5, 8, 5, 8);
            this.Name = "FormEditCableSymbol";
            this.Text = "属性編集";
            ((System.ComponentModel.ISupportInitialize)(this.attributeSettingBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridAtt)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        private Button btnOK;
        private Button button2;
        private Button btnCatalog;
        private BindingSource attributeSettingBindingSource;
        private DataGridView gridAtt;
        private Button btnCancel;
        private Label label1;
        private System.Windows.Forms.CheckBox chkAllAtt;
        private System.Windows.Forms.CheckBox checkPrimary;
        private DataGridViewCheckBoxColumn ClmIsDisplay;
        private DataGridViewCheckBoxColumn ClmTag;
        private DataGridViewTextBoxColumn ClmPrompt;
        private DataGridViewTextBoxColumn ClmTextString;
        private DataGridViewTextBoxColumn ClmHeight;
        private DataGridViewComboBoxColumn ClmTextStyle;
        private DataGridViewComboBoxColumn ClmLayer;
    }
}
