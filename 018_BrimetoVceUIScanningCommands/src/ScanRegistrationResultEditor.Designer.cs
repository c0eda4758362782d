using Brimeto.Vce.UI.Hoops;
using Brimeto.Vce.Interfaces.Units;


namespace Brimeto.Vce.UI.ScanningCommands
{
	partial class ScanRegistrationResultEditor
	{
		/// <summary>
		///  The required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;
		
		#region Design Methods
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ScanRegistrationResultEditor));
			this.m_Button_Ok = new System.Windows.Forms.Button();
			this.m_Button_Cancel = new System.Windows.Forms.Button();
			this.m_TableLayoutPanel_Main = new System.Windows.Forms.TableLayoutPanel();
			this.m_TableLayoutPanel_RmsEdit = new System.Windows.Forms.TableLayoutPanel();
			this.m_Label_RmsTitle = new System.Windows.Forms.Label();
			this.m_Label_RmsValue = new System.Windows.Forms.Label();
			this.m_TableLayoutPanel_RmsValues = new System.Windows.Forms.TableLayoutPanel();
			this.m_Distance_Rms2D = new Brimeto.Vce.UI.Controls.DistanceEdit();
			this.m_Distance_Rms = new Brimeto.Vce.UI.Controls.DistanceEdit();
			this.m_Label_Rms3DValue = new System.Windows.Forms.Label();
			this.m_Label_Rms2DValue = new System.Windows.Forms.Label();
			this.m_TableLayoutPanel_OverlapEdit = new System.Windows.Forms.TableLayoutPanel();
			this.m_Label_OverlapTitle = new System.Windows.Forms.Label();
			this.m_Label_OverlapValue = new System.Windows.Forms.Label();
			this.m_NumericEdit_Overlap = new Brimeto.Vce.UI.Controls.NumericEdit();
			this.m_NumericEdit_Distance = new Brimeto.Vce.UI.Controls.NumericEdit();
			this.m_TableLayoutPanel_Disposition = new System.Windows.Forms.TableLayoutPanel();
			this.m_StatusProvider = new Brimeto.Vce.UI.Controls.StatusProvider(this.components);
			this.m_TableLayoutPanel_Main.SuspendLayout();
			this.m_TableLayoutPanel_RmsEdit.SuspendLayout();
			this.m_TableLayoutPanel_RmsValues.SuspendLayout();
			this.m_TableLayoutPanel_OverlapEdit.SuspendLayout();
			this.m_TableLayoutPanel_Disposition.SuspendLayout();
			this.SuspendLayout();
			// 
			// button_Ok
			// 
			resources.ApplyResources(this.m_Button_Ok, "button_Ok");
			this.m_Button_Ok.Name = "button_Ok";
			this.m_Button_Ok.UseVisualStyleBackColor = true;
			this.m_Button_Ok.Click += new System.EventHandler(this.OnOkClick);
			// 
			// button_Cancel
			// 
			resources.ApplyResources(this.m_Button_Cancel, "button_Cancel");
			this.m_Button_Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.m_Button_Cancel.Name = "button_Cancel";
			this.m_Button_Cancel.UseVisualStyleBackColor = true;
			// 
			// tableLayoutPanel_Main
			// 
			resources.ApplyResources(this.m_TableLayoutPanel_Main, "tableLayoutPanel_Main");
			this.m_TableLayoutPanel_Main.Controls.Add(this.m_TableLayoutPanel_RmsEdit, 0, 0);
			this.m_TableLayoutPanel_Main.Name = "tableLayoutPanel_Main";
			// 
			// tableLayoutPanel_RmsEdit
			// 
			resources.ApplyResources(this.m_TableLayoutPanel_RmsEdit, "tableLayoutPanel_RmsEdit");
			this.m_TableLayoutPanel_RmsEdit.Controls.Add(this.m_Label_RmsTitle, 0, 0);
			this.m_TableLayoutPanel_RmsEdit.Controls.Add(this.m_Label_RmsValue, 0, 1);
			this.m_TableLayoutPanel_RmsEdit.Controls.Add(this.m_TableLayoutPanel_RmsValues, 1, 0);
			this.m_TableLayoutPanel_RmsEdit.Controls.Add(this.m_TableLayoutPanel_OverlapEdit, 1, 1);
			this.m_TableLayoutPanel_RmsEdit.Name = "tableLayoutPanel_RmsEdit";
			// 
			// label_RmsTitle
			// 
			resources.ApplyResources(this.m_Label_RmsTitle, "label_RmsTitle");
			this.m_Label_RmsTitle.Name = "label_RmsTitle";
			// 
			// label_RmsValue
			// 
			resources.ApplyResources(this.m_Label_RmsValue, "label_RmsValue");
			this.m_Label_RmsValue.Name = "label_RmsValue";
			// 
			// tableLayoutPanel_RmsValues
			// 
			resources.ApplyResources(this.m_TableLayoutPanel_RmsValues, "tableLayoutPanel_RmsValues");
			this.m_TableLayoutPanel_RmsValues.Controls.Add(this.m_Distance_Rms2D, 1, 1);
			this.m_TableLayoutPanel_RmsValues.Controls.Add(this.m_Distance_Rms, 1, 0);
			this.m_TableLayoutPanel_RmsValues.Controls.Add(this.m_Label_Rms3DValue, 0, 0);
			this.m_TableLayoutPanel_RmsValues.Controls.Add(this.m_Label_Rms2DValue, 0, 1);
			this.m_TableLayoutPanel_RmsValues.Name = "tableLayoutPanel_RmsValues";
			// 
			// distance_Rms2D
			// 
			resources.ApplyResources(this.m_Distance_Rms2D, "distance_Rms2D");
			this.m_Distance_Rms2D.BackColor = System.Drawing.Color.Transparent;
			this.m_Distance_Rms2D.CursorStyle = Brimeto.Sdk.UI.CursorStyle.Values;
			this.m_Distance_Rms2D.Name = "distance_Rms2D";
			this.m_Distance_Rms2D.ShowCircleCursor = false;
			this.m_Distance_Rms2D.StatusProvider = null;
			this.m_Distance_Rms2D.Validated += new System.EventHandler(this.OnRms2DValidated);
			// 
			// distance_Rms
			// 
			resources.ApplyResources(this.m_Distance_Rms, "distance_Rms");
			this.m_Distance_Rms.BackColor = System.Drawing.Color.Transparent;
			this.m_Distance_Rms.CursorStyle = Brimeto.Sdk.UI.CursorStyle.Values;
			this.m_Distance_Rms.Name = "distance_Rms";
			this.m_Distance_Rms.ShowCircleCursor = false;
			this.m_Distance_Rms.StatusProvider = null;
			this.m_Distance_Rms.Validated += new System.EventHandler(this.OnRmsValidated);
			// 
			// label_Rms3DValue
			// 
			resources.ApplyResources(this.m_Label_Rms3DValue, "label_Rms3DValue");
			this.m_Label_Rms3DValue.Name = "label_Rms3DValue";
			// 
			// label_Rms2DValue
			// 
			resources.ApplyResources(this.m_Label_Rms2DValue, "label_Rms2DValue");
			this.m_Label_Rms2DValue.Name = "label_Rms2DValue";
			// 
			// tableLayoutPanel_OverlapEdit
			// 
			resources.ApplyResources(this.m_TableLayoutPanel_OverlapEdit, "tableLayoutPanel_OverlapEdit");
			this.m_TableLayoutPanel_OverlapEdit.Controls.Add(this.m_Label_OverlapTitle, 0, 0);
			this.m_TableLayoutPanel_OverlapEdit.Controls.Add(this.m_Label_OverlapValue, 0, 1);
			this.m_TableLayoutPanel_OverlapEdit.Controls.Add(this.m_NumericEdit_Overlap, 1, 0);
			this.m_TableLayoutPanel_OverlapEdit.Controls.Add(this.m_NumericEdit_Distance, 1, 1);
			this.m_TableLayoutPanel_OverlapEdit.Name = "tableLayoutPanel_OverlapEdit";
			// 
			// label_OverlapTitle
			// 
			resources.ApplyResources(this.m_Label_OverlapTitle, "label_OverlapTitle");
			this.m_Label_OverlapTitle.Name = "label_OverlapTitle";
			// 
			// label_OverlapValue
			// 
			resources.ApplyResources(this.m_Label_OverlapValue, "label_OverlapValue");
			this.m_Label_OverlapValue.Name = "label_OverlapValue";
			// 
			// numericEdit_Overlap
			// 
			this.m_NumericEdit_Overlap.AllowEmptyString = true;
			this.m_NumericEdit_Overlap.AlternateText = "";
			this.m_NumericEdit_Overlap.AlternateValue = ((double)(resources.GetObject("numericEdit_Overlap.AlternateValue")));
			resources.ApplyResources(this.m_NumericEdit_Overlap, "numericEdit_Overlap");
			this.m_NumericEdit_Overlap.InputMethod = Brimeto.Sdk.UI.InputMethod.Direct;
			this.m_NumericEdit_Overlap.MaxValue = ((double)(resources.GetObject("numericEdit_Overlap.MaxValue")));
			this.m_NumericEdit_Overlap.MinValue = ((double)(resources.GetObject("numericEdit_Overlap.MinValue")));
			this.m_NumericEdit_Overlap.Name = "numericEdit_Overlap";
			this.m_NumericEdit_Overlap.NumberOfDecimals = 5;
			this.m_NumericEdit_Overlap.ShowAlternateText = false;
			this.m_NumericEdit_Overlap.ShowTrailingZeros = false;
			this.m_NumericEdit_Overlap.StatusProvider = null;
			this.m_NumericEdit_Overlap.StatusWarningMessage = "";
			this.m_NumericEdit_Overlap.UseEqualToComparision = true;
			this.m_NumericEdit_Overlap.Validated += new System.EventHandler(this.OnOverlapValidated);
			// 
			// numericEdit_Distance
			// 
			this.m_NumericEdit_Distance.AllowEmptyString = true;
			this.m_NumericEdit_Distance.AlternateText = "";
			this.m_NumericEdit_Distance.AlternateValue = ((double)(resources.GetObject("numericEdit_Distance.AlternateValue")));
			resources.ApplyResources(this.m_NumericEdit_Distance, "numericEdit_Distance");
			this.m_NumericEdit_Distance.InputMethod = Brimeto.Sdk.UI.InputMethod.Direct;
			this.m_NumericEdit_Distance.MaxValue = ((double)(resources.GetObject("numericEdit_Distance.MaxValue")));
			this.m_NumericEdit_Distance.MinValue = ((double)(resources.GetObject("numericEdit_Distance.MinValue")));
			this.m_NumericEdit_Distance.Name = "numericEdit_Distance";
			this.m_NumericEdit_Distance.NumberOfDecimals = 5;
			this.m_NumericEdit_Distance.ShowAlternateText = false;
			this.m_NumericEdit_Distance.ShowTrailingZeros = false;
			this.m_NumericEdit_Distance.StatusProvider = null;
			this.m_NumericEdit_Distance.StatusWarningMessage = "";
			this.m_NumericEdit_Distance.UseEqualToComparision = true;
			this.m_NumericEdit_Distance.Validated += new System.EventHandler(this.OnOverlapDistanceValidated);
			// 
			// tableLayoutPanel_Disposition
			// 
			resources.ApplyResources(this.m_TableLayoutPanel_Disposition, "tableLayoutPanel_Disposition");
			this.m_TableLayoutPanel_Disposition.Controls.Add(this.m_Button_Ok, 1, 0);
			this.m_TableLayoutPanel_Disposition.Controls.Add(this.m_Button_Cancel, 2, 0);
			this.m_TableLayoutPanel_Disposition.Name = "tableLayoutPanel_Disposition";
			// 
			// ScanRegistrationResultEditor
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.m_Button_Cancel;
			this.ControlBox = false;
			this.Controls.Add(this.m_TableLayoutPanel_Disposition);
			this.Controls.Add(this.m_TableLayoutPanel_Main);
			this.Name = "ScanRegistrationResultEditor";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.m_TableLayoutPanel_Main.ResumeLayout(false);
			this.m_TableLayoutPanel_Main.PerformLayout();
			this.m_TableLayoutPanel_RmsEdit.ResumeLayout(false);
			this.m_TableLayoutPanel_RmsEdit.PerformLayout();
			this.m_TableLayoutPanel_RmsValues.ResumeLayout(false);
			this.m_TableLayoutPanel_RmsValues.PerformLayout();
			this.m_TableLayoutPanel_OverlapEdit.ResumeLayout(false);
			this.m_TableLayoutPanel_OverlapEdit.PerformLayout();
			this.m_TableLayoutPanel_Disposition.ResumeLayout(false);
			this.m_TableLayoutPanel_Disposition.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
			
		}
		#endregion //System.Designer methods

		private System.Windows.Forms.Button m_Button_Ok;
		private System.Windows.Forms.Button m_Button_Cancel;
		private System.Windows.Forms.TableLayoutPanel m_TableLayoutPanel_Main;
		private System.Windows.Forms.TableLayoutPanel m_TableLayoutPanel_Disposition;
		private System.Windows.Forms.TableLayoutPanel m_TableLayoutPanel_RmsEdit;
		private System.Windows.Forms.Label m_Label_RmsTitle;
		private System.Windows.Forms.Label m_Label_RmsValue;
		private System.Windows.Forms.TableLayoutPanel m_TableLayoutPanel_RmsValues;
		private System.Windows.Forms.Label m_Label_Rms3DValue;
		private System.Windows.Forms.Label m_Label_Rms2DValue;
		private System.Windows.Forms.TableLayoutPanel m_TableLayoutPanel_OverlapEdit;
		private System.Windows.Forms.Label m_Label_OverlapTitle;
		private System.Windows.Forms.Label m_Label_OverlapValue;
		private Brimeto.Vce.UI.Controls.NumericEdit m_NumericEdit_Overlap;
		private Brimeto.Vce.UI.Controls.NumericEdit m_NumericEdit_Distance;
		private Brimeto.Vce.UI.Controls.DistanceEdit m_Distance_Rms2D;
		private Brimeto.Vce.UI.Controls.DistanceEdit m_Distance_Rms;
		private Brimeto.Vce.UI.Controls.StatusProvider m_StatusProvider;
		
	}
}
