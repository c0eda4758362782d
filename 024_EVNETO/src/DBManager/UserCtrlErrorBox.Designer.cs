namespace EVNETO.DBManager
{
    partial class UserCtrlErrorBox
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
            this.radioButtonDevice = new System.Windows.Forms.RadioButton();
            this.radioButtonTerminal = new System.Windows.Forms.RadioButton();
            this.radioButtonConnect = new System.Windows.Forms.RadioButton();
            this.radioButtonParts = new System.Windows.Forms.RadioButton();
            this.grid = new System.Windows.Forms.DataGridView();
            this.buttonApplyAll = new System.Windows.Forms.Button();
            this.radioButtonCable = new System.Windows.Forms.RadioButton();
            ((System.ComponentModel.ISupportInitialize)(this.grid)).BeginInit();
            this.SuspendLayout();
            // 
            // radioButtonDevice
            // 
            this.radioButtonDevice.Appearance = System.Windows.Forms.Appearance.Button;
            this.radioButtonDevice.Location = new System.Drawing.Point(204, 3);
            this.radioButtonDevice.Name = "radioButtonDevice";
            this.radioButtonDevice.Size = new System.Drawing.Size(61, 24);
            this.radioButtonDevice.TabIndex = 3;
            this.radioButtonDevice.TabStop = true;
            this.radioButtonDevice.Text = "機器";
            this.radioButtonDevice.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.radioButtonDevice.UseVisualStyleBackColor = true;
            this.radioButtonDevice.CheckedChanged += new System.EventHandler(this.radioButtonItem_CheckedChanged);
            // 
            // radioButtonTerminal
            // 
            this.radioButtonTerminal.Appearance = System.Windows.Forms.Appearance.Button;
            this.radioButtonTerminal.Location = new System.Drawing.Point(137, 3);
            this.radioButtonTerminal.Name = "radioButtonTerminal";
            this.radioButtonTerminal.Size = new System.Drawing.Size(61, 24);
            this.radioButtonTerminal.TabIndex = 2;
            this.radioButtonTerminal.TabStop = true;
            this.radioButtonTerminal.Text = "端子";
            this.radioButtonTerminal.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.radioButtonTerminal.UseVisualStyleBackColor = true;
            this.radioButtonTerminal.CheckedChanged += new System.EventHandler(this.radioButtonItem_CheckedChanged);
            // 
            // radioButtonConnect
            // 
            this.radioButtonConnect.Appearance = System.Windows.Forms.Appearance.Button;
            this.radioButtonConnect.Location = new System.Drawing.Point(70, 3);
            this.radioButtonConnect.Name = "radioButtonConnect";
            this.radioButtonConnect.Size = new System.Drawing.Size(61, 24);
            this.radioButtonConnect.TabIndex = 1;
            this.radioButtonConnect.TabStop = true;
            this.radioButtonConnect.Text = "接続";
            this.radioButtonConnect.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.radioButtonConnect.UseVisualStyleBackColor = true;
            this.radioButtonConnect.CheckedChanged += new System.EventHandler(this.radioButtonItem_CheckedChanged);
            // 
            // radioButtonParts
            // 
            this.radioButtonParts.Appearance = System.Windows.Forms.Appearance.Button;
            this.radioButtonParts.Location = new System.Drawing.Point(3, 3);
            this.radioButtonParts.Name = "radioButtonParts";
            this.radioButtonParts.Size = new System.Drawing.Size(61, 24);
            this.radioButtonParts.TabIndex = 0;
            this.radioButtonParts.TabStop = true;
            this.radioButtonParts.Text = "部品表";
            this.radioButtonParts.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.radioButtonParts.UseVisualStyleBackColor = true;
            this.radioButtonParts.CheckedChanged += new System.EventHandler(this.radioButtonItem_CheckedChanged);
            // 
            // grid
            // 
            this.grid.AllowUserToAddRows = false;
            this.grid.AllowUserToDeleteRows = false;
            this.grid.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.grid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.grid.Location = new System.Drawing.Point(3, 33);
            this.grid.Name = "grid";
            this.grid.RowHeadersVisible = false;
            this.grid.RowTemplate.Height = this.grid.Font.Height + 10;
            this.grid.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.grid.Size = new System.Drawing.Size(474, 243);
            this.grid.TabIndex = 5;
            this.grid.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.OnCellContentClick);
            this.grid.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.grid_CellDoubleClick);
            // 
            // buttonApplyAll
            // 
            this.buttonApplyAll.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.buttonApplyAll.Location = new System.Drawing.Point(3, 282);
            this.buttonApplyAll.Name = "buttonApplyAll";
            this.buttonApplyAll.Size = new System.Drawing.Size(75, 23);
            this.buttonApplyAll.TabIndex = 6;
            this.buttonApplyAll.Text = "一括反映";
            this.buttonApplyAll.UseVisualStyleBackColor = true;
            this.buttonApplyAll.Click += new System.EventHandler(this.buttonApplyAll_Click);
            // 
            // radioButtonCable
            // 
            this.radioButtonCable.Appearance = System.Windows.Forms.Appearance.Button;
            this.radioButtonCable.Location = new System.Drawing.Point(271, 3);
            this.radioButtonCable.Name = "radioButtonCable";
            this.radioButtonCable.Size = new System.Drawing.Size(61, 24);
            this.radioButtonCable.TabIndex = 4;
            this.radioButtonCable.TabStop = true;
            this.radioButtonCable.Text = "ケーブル";
            this.radioButtonCable.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.radioButtonCable.UseVisualStyleBackColor = true;
            this.radioButtonCable.CheckedChanged += new System.EventHandler(this.radioButtonItem_CheckedChanged);
            // 
            // UserCtrlErrorBox
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.buttonApplyAll);
            this.Controls.Add(this.radioButtonCable);
            this.Controls.Add(this.radioButtonDevice);
            this.Controls.Add(this.radioButtonTerminal);
            this.Controls.Add(this.radioButtonConnect);
            this.Controls.Add(this.radioButtonParts);
            this.Controls.Add(this.grid);
            this.Name = "UserCtrlErrorBox";
            this.Size = new System.Drawing.Size(480, 310);
            this.Load += new System.EventHandler(this.UserCtrlErrorBox_Load);
            ((System.ComponentModel.ISupportInitialize)(this.grid)).EndInit();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.RadioButton radioButtonDevice;
        private System.Windows.Forms.RadioButton radioButtonTerminal;
        private System.Windows.Forms.RadioButton radioButtonConnect;
        private System.Windows.Forms.RadioButton radioButtonParts;
        private System.Windows.Forms.DataGridView grid;
        private System.Windows.Forms.Button buttonApplyAll;
        private System.Windows.Forms.RadioButton radioButtonCable;
    }
}
