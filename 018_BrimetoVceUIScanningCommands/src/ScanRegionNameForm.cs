/*
 * Modal dialog that asks for a region name, with OK and Cancel bound to Enter and Escape through
 * AcceptButton and CancelButton. The name is preset and read through RegionName, and a blank entry
 * is flagged before focus can leave the box.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

using Brimeto.Vce.UI.Controls;

namespace Brimeto.Vce.UI.ScanningCommands
{
    public class ScanRegionNameForm : System.Windows.Forms.Form
	{
		#region Windows Form Designer generated code
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components;

		/// <summary>
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ScanRegionNameForm));
            this.okButton = new System.Windows.Forms.Button();
            this.panel1 = new System.Windows.Forms.Panel();
            this.cancelButton = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.m_RegionName = new System.Windows.Forms.TextBox();
            this.statusProvider = new Brimeto.Vce.UI.Controls.StatusProvider(this.components);
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // okButton
            // 
            resources.ApplyResources(this.okButton, "okButton");
            this.okButton.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.okButton.Name = "okButton";
            this.okButton.UseVisualStyleBackColor = true;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.cancelButton);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Controls.Add(this.m_RegionName);
            this.panel1.Controls.Add(this.okButton);
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Name = "panel1";
            // 
            // cancelButton
            // 
            resources.ApplyResources(this.cancelButton, "cancelButton");
            this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.UseVisualStyleBackColor = true;
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // m_RegionName
            // 
            resources.ApplyResources(this.m_RegionName, "m_RegionName");
            this.m_RegionName.Name = "m_RegionName";
            // 
            // ScanRegionNameForm
            // 
            this.AcceptButton = this.okButton;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.cancelButton;
            this.ControlBox = false;
            this.Controls.Add(this.panel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ScanRegionNameForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);

        }
		#endregion

		private System.Windows.Forms.Button okButton;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.TextBox	m_RegionName;
		private System.Windows.Forms.Label	label1;
		private StatusProvider	statusProvider;
		private System.Windows.Forms.Button	cancelButton;
		public string RegionName
		{
			get {return m_RegionName.Text;}
			set {m_RegionName.Text=value;}
		}
		public	ScanRegionNameForm()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			// Validation runs when focus leaves the name box, and activation puts the cursor in
			// that box.
			m_RegionName.Validating+=new CancelEventHandler(TextBox_Validating);
			Activated+=new EventHandler(ScanRegionNameForm_Activated);
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		/// <summary>
		/// Selecting the whole text lets the user replace a preset name simply by typing over it.
		/// </summary>
		void ScanRegionNameForm_Activated(object sender,EventArgs e)
		{
			m_RegionName.Focus();
			m_RegionName.SelectAll();
		}
		/// <summary>
		/// Empty or whitespace-only text shows the blank-name error and cancels, which keeps focus
		/// in the box; any other text clears the error by setting an empty message.
		/// </summary>
		void TextBox_Validating(object sender, CancelEventArgs e)
		{
			if(String.IsNullOrWhiteSpace(m_RegionName.Text))
			{
				statusProvider.SetError(m_RegionName,StrongTypedStringTable.CreateScanRegion_Error_Name_Blank);
				e.Cancel=true;
			}
			else
				statusProvider.SetError(m_RegionName,String.Empty);
		}
	}
}
