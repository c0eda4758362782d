namespace Brimeto.Vce.UI.ScanningCommands
{
    partial class TDXExportData
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private Infragistics.Win.Misc.UltraLabel label1;
        private System.Windows.Forms.ComboBox tdxModeSelect;
        private Infragistics.Win.Misc.UltraLabel tdxModeDetails;
        private Brimeto.Vce.UI.Controls.StatusProvider m_statusProvider;

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TDXExportData));
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.label1 = new Infragistics.Win.Misc.UltraLabel();
            this.tdxModeSelect = new System.Windows.Forms.ComboBox();
            this.tdxModeDetails = new Infragistics.Win.Misc.UltraLabel();
            this.m_statusProvider = new Brimeto.Vce.UI.Controls.StatusProvider(this.components);
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.Controls.Add(this.label1, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.tdxModeSelect, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.tdxModeDetails, 1, 2);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // tdxModeSelect
            // 
            resources.ApplyResources(this.tdxModeSelect, "tdxModeSelect");
            this.tdxModeSelect.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.tdxModeSelect.FormattingEnabled = false;
            this.tdxModeSelect.Name = "tdxModeSelect";
            this.tdxModeSelect.SelectedIndexChanged += new System.EventHandler(this.tdxModeSelect_SelectedIndexChanged);
            // 
            // tdxModeDetails
            // 
            resources.ApplyResources(this.tdxModeDetails, "tdxModeDetails");
            this.tdxModeDetails.Name = "tdxModeDetails";
            // 
            // TDXExportData
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "TDXExportData";
            this.tableLayoutPanel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
