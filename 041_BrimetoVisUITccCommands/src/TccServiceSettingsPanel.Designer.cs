namespace Brimeto.Vis.UI.TccCommands
{
    partial class TccServiceSettingsPanel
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

        #region Component Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TccServiceSettingsPanel));
            this.m_pbBrimetoConnectLogo = new System.Windows.Forms.PictureBox();
            this.m_tableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.m_lblUserName = new System.Windows.Forms.Label();
            this.m_lblOrganization = new System.Windows.Forms.Label();
            this.m_lblPassword = new System.Windows.Forms.Label();
            this.m_tbUserName = new System.Windows.Forms.TextBox();
            this.m_tbOrganization = new System.Windows.Forms.TextBox();
            this.m_tbPassword = new System.Windows.Forms.TextBox();
            ((System.ComponentModel.ISupportInitialize)(this.m_pbBrimetoConnectLogo)).BeginInit();
            this.m_tableLayoutPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_pbBrimetoConnectLogo
            // 
            resources.ApplyResources(this.m_pbBrimetoConnectLogo, "m_pbBrimetoConnectLogo");
            this.m_pbBrimetoConnectLogo.Name = "m_pbBrimetoConnectLogo";
            this.m_pbBrimetoConnectLogo.TabStop = false;
            // 
            // m_tableLayoutPanel
            // 
            resources.ApplyResources(this.m_tableLayoutPanel, "m_tableLayoutPanel");
            this.m_tableLayoutPanel.Controls.Add(this.m_lblUserName, 0, 0);
            this.m_tableLayoutPanel.Controls.Add(this.m_lblOrganization, 0, 2);
            this.m_tableLayoutPanel.Controls.Add(this.m_lblPassword, 0, 4);
            this.m_tableLayoutPanel.Controls.Add(this.m_tbUserName, 0, 1);
            this.m_tableLayoutPanel.Controls.Add(this.m_tbOrganization, 0, 3);
            this.m_tableLayoutPanel.Controls.Add(this.m_tbPassword, 0, 5);
            this.m_tableLayoutPanel.Name = "m_tableLayoutPanel";
            // 
            // m_lblUserName
            // 
            resources.ApplyResources(this.m_lblUserName, "m_lblUserName");
            this.m_lblUserName.Name = "m_lblUserName";
            // 
            // m_lblOrganization
            // 
            resources.ApplyResources(this.m_lblOrganization, "m_lblOrganization");
            this.m_lblOrganization.Name = "m_lblOrganization";
            // 
            // m_lblPassword
            // 
            resources.ApplyResources(this.m_lblPassword, "m_lblPassword");
            this.m_lblPassword.Name = "m_lblPassword";
            // 
            // m_tbUserName
            // 
            resources.ApplyResources(this.m_tbUserName, "m_tbUserName");
            this.m_tbUserName.Name = "m_tbUserName";
            // 
            // m_tbOrganization
            // 
            resources.ApplyResources(this.m_tbOrganization, "m_tbOrganization");
            this.m_tbOrganization.Name = "m_tbOrganization";
            // 
            // m_tbPassword
            // 
            resources.ApplyResources(this.m_tbPassword, "m_tbPassword");
            this.m_tbPassword.Name = "m_tbPassword";
            this.m_tbPassword.UseSystemPasswordChar = true;
            // 
            // TccServiceSettingsPanel
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.m_tableLayoutPanel);
            this.Controls.Add(this.m_pbBrimetoConnectLogo);
            this.Name = "TccServiceSettingsPanel";
            ((System.ComponentModel.ISupportInitialize)(this.m_pbBrimetoConnectLogo)).EndInit();
            this.m_tableLayoutPanel.ResumeLayout(false);
            this.m_tableLayoutPanel.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.PictureBox m_pbBrimetoConnectLogo;
        private System.Windows.Forms.TableLayoutPanel m_tableLayoutPanel;
        private System.Windows.Forms.Label m_lblUserName;
        private System.Windows.Forms.Label m_lblOrganization;
        private System.Windows.Forms.Label m_lblPassword;
        private System.Windows.Forms.TextBox m_tbUserName;
        private System.Windows.Forms.TextBox m_tbOrganization;
        private System.Windows.Forms.TextBox m_tbPassword;
    }
}
