using System.Windows.Forms;

namespace Brimeto.Vce.UI.MobileMappingCommands.MxdbCommands.Registration
{
    partial class RegisterMissionToControlPointsCmdUI
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private Panel panel1;
        private Button openButton;

        #region Windows Form Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RegisterMissionToControlPointsCmdUI));
            this.openButton = new System.Windows.Forms.Button();
            this.bindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.tableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.headerPanel = new System.Windows.Forms.Panel();
            this.headerLabel = new System.Windows.Forms.Label();
            this.groupBoxRegistrationName = new System.Windows.Forms.GroupBox();
            this.registrationNamePanel = new System.Windows.Forms.Panel();
            this.registrationNameTextBox = new System.Windows.Forms.TextBox();
            this.groupBoxRegistrationType = new System.Windows.Forms.GroupBox();
            this.registrationTypePanel = new System.Windows.Forms.Panel();
            this.registrationTypeComboBox = new System.Windows.Forms.ComboBox();
            this.fGeoReferencedControlPoints = new GeoReferencedControlPoints();
            this.panel1 = new System.Windows.Forms.Panel();
            this.ButtonPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource)).BeginInit();
            this.tableLayoutPanel.SuspendLayout();
            this.headerPanel.SuspendLayout();
            this.groupBoxRegistrationName.SuspendLayout();
            this.registrationNamePanel.SuspendLayout();
            this.groupBoxRegistrationType.SuspendLayout();
            this.registrationTypePanel.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // ButtonPanel
            // 
            resources.ApplyResources(this.ButtonPanel, "ButtonPanel");
            this.ButtonPanel.Controls.Add(this.openButton);
            this.ButtonPanel.Controls.SetChildIndex(this.openButton, 0);
            this.ButtonPanel.Controls.SetChildIndex(this.Ok, 0);
            this.ButtonPanel.Controls.SetChildIndex(this.Cancel, 0);
            // 
            // Cancel
            // 
            resources.ApplyResources(this.Cancel, "Cancel");
            this.Cancel.Click += new System.EventHandler(this.Cancel_Click);
            // 
            // Ok
            // 
            resources.ApplyResources(this.Ok, "Ok");
            this.Ok.TabStop = false;
            this.Ok.Click += new System.EventHandler(this.Ok_Click);
            // 
            // openButton
            // 
            resources.ApplyResources(this.openButton, "openButton");
            this.openButton.Name = "openButton";
            this.openButton.UseVisualStyleBackColor = true;
            this.openButton.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // tableLayoutPanel
            // 
            resources.ApplyResources(this.tableLayoutPanel, "tableLayoutPanel");
            this.tableLayoutPanel.Controls.Add(this.headerPanel, 0, 0);
            this.tableLayoutPanel.Controls.Add(this.groupBoxRegistrationName, 0, 1);
            this.tableLayoutPanel.Controls.Add(this.groupBoxRegistrationType, 0, 2);
            this.tableLayoutPanel.Controls.Add(this.fGeoReferencedControlPoints, 0, 4);
            this.tableLayoutPanel.Name = "tableLayoutPanel";
            // 
            // headerPanel
            // 
            resources.ApplyResources(this.headerPanel, "headerPanel");
            this.headerPanel.Controls.Add(this.headerLabel);
            this.headerPanel.Name = "headerPanel";
            // 
            // headerLabel
            // 
            resources.ApplyResources(this.headerLabel, "headerLabel");
            this.headerLabel.Name = "headerLabel";
            // 
            // groupBoxRegistrationName
            // 
            resources.ApplyResources(this.groupBoxRegistrationName, "groupBoxRegistrationName");
            this.groupBoxRegistrationName.Controls.Add(this.registrationNamePanel);
            this.groupBoxRegistrationName.Name = "groupBoxRegistrationName";
            this.groupBoxRegistrationName.TabStop = false;
            // 
            // registrationNamePanel
            // 
            resources.ApplyResources(this.registrationNamePanel, "registrationNamePanel");
            this.registrationNamePanel.Controls.Add(this.registrationNameTextBox);
            this.registrationNamePanel.Name = "registrationNamePanel";
            // 
            // registrationNameTextBox
            // 
            resources.ApplyResources(this.registrationNameTextBox, "registrationNameTextBox");
            this.registrationNameTextBox.Name = "registrationNameTextBox";
            // 
            // groupBoxRegistrationType
            // 
            resources.ApplyResources(this.groupBoxRegistrationType, "groupBoxRegistrationType");
            this.groupBoxRegistrationType.Controls.Add(this.registrationTypePanel);
            this.groupBoxRegistrationType.Name = "groupBoxRegistrationType";
            this.groupBoxRegistrationType.TabStop = false;
            // 
            // registrationTypePanel
            // 
            resources.ApplyResources(this.registrationTypePanel, "registrationTypePanel");
            this.registrationTypePanel.Controls.Add(this.registrationTypeComboBox);
            this.registrationTypePanel.Name = "registrationTypePanel";
            // 
            // registrationTypeComboBox
            // 
            resources.ApplyResources(this.registrationTypeComboBox, "registrationTypeComboBox");
            this.registrationTypeComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.registrationTypeComboBox.FormattingEnabled = true;
            this.registrationTypeComboBox.Name = "registrationTypeComboBox";
            // 
            // fGeoReferencedControlPoints
            // 
            resources.ApplyResources(this.fGeoReferencedControlPoints, "fGeoReferencedControlPoints");
            this.fGeoReferencedControlPoints.Name = "fGeoReferencedControlPoints";
            this.fGeoReferencedControlPoints.ResetValuesAction = null;
            this.fGeoReferencedControlPoints.Scope = Brimeto.Vce.Data.MobileMapping.Registration.RegistrationScope.AllRuns;
            // 
            // panel1
            // 
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Controls.Add(this.tableLayoutPanel);
            this.panel1.Name = "panel1";
            // 
            // RegisterMissionToControlPointsCmdUI
            // 
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.panel1);
            this.Controls.SetChildIndex(this.ButtonPanel, 0);
            this.Controls.SetChildIndex(this.panel1, 0);
            this.Name = "RegisterMissionToControlPointsCmdUI";
            this.ButtonPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource)).EndInit();
            this.tableLayoutPanel.ResumeLayout(false);
            this.tableLayoutPanel.PerformLayout();
            this.headerPanel.ResumeLayout(false);
            this.headerPanel.PerformLayout();
            this.groupBoxRegistrationName.ResumeLayout(false);
            this.groupBoxRegistrationName.PerformLayout();
            this.registrationNamePanel.ResumeLayout(false);
            this.registrationNamePanel.PerformLayout();
            this.groupBoxRegistrationType.ResumeLayout(false);
            this.groupBoxRegistrationType.PerformLayout();
            this.registrationTypePanel.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
        private TableLayoutPanel tableLayoutPanel;
        private Panel headerPanel;
        private Label headerLabel;
        private GroupBox groupBoxRegistrationName;
        private Panel registrationNamePanel;
        private TextBox registrationNameTextBox;
        private GroupBox groupBoxRegistrationType;
        private Panel registrationTypePanel;
        private ComboBox registrationTypeComboBox;
        private GeoReferencedControlPoints fGeoReferencedControlPoints;
        private BindingSource bindingSource;
    }
}
