using Infragistics.Win.UltraWinExplorerBar;

namespace Brimeto.Vce.UI.ScanningCommands
{
	public partial class RenderingSettingsCmdUI
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		private Brimeto.Vce.UI.Controls.StatusProvider statusProvider;
		private UltraExplorerBarContainerControl spareContainer;
		private System.Windows.Forms.Button resetButton;
		private System.Windows.Forms.Label blendingMaxLabel;
		private System.Windows.Forms.Label blendingMinLabel;
		private System.Windows.Forms.Label contrastMaxLabel;
		private System.Windows.Forms.Label contrastMinLabel;
		private System.Windows.Forms.Label brightnessMaxLabel;
		private System.Windows.Forms.Label brightnessMinLabel;
		private System.Windows.Forms.TrackBar blendingTrackBar;
		private Brimeto.Vce.UI.Controls.NumericEdit blendingNumEdit;
		private System.Windows.Forms.Label blendingLabel;
		private System.Windows.Forms.TrackBar contrastTrackBar;
		private Brimeto.Vce.UI.Controls.NumericEdit contrastNumEdit;
		private System.Windows.Forms.Label contrastLabel;
		private System.Windows.Forms.TrackBar brightnessTrackBar;
		private UltraExplorerBar ultraExplorerBarControl;
		private UltraExplorerBarContainerControl renderingContainer;
		private UltraExplorerBarContainerControl colorByElevationContainer;
		private System.Windows.Forms.TableLayoutPanel renderingTableLayoutPanel;
		private Brimeto.Vce.UI.Controls.NumericEdit brightnessNumEdit;
		private System.Windows.Forms.Label brightnessLabel;
		private System.Windows.Forms.TableLayoutPanel colorByElevationTableLayoutPanel;
		private System.Windows.Forms.Label periodLabel;
		private System.Windows.Forms.Label baseElevationLabel;
		private Brimeto.Vce.UI.Controls.ElevationEdit baseElevationEdit;
		private Brimeto.Vce.UI.Controls.DistanceEdit periodDistanceEdit;
		private System.Windows.Forms.TableLayoutPanel elevationButtonsTableLayoutPanel;
		private System.Windows.Forms.Button setElevationToZeroButton;
		private System.Windows.Forms.Button setElevationFromSdeButton;

		#region Component Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RenderingSettingsCmdUI));
			Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
			UltraExplorerBarGroup ultraExplorerBarGroup1 = new UltraExplorerBarGroup();
			UltraExplorerBarGroup ultraExplorerBarGroup2 = new UltraExplorerBarGroup();
			this.renderingContainer = new UltraExplorerBarContainerControl();
			this.renderingTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
			this.resetButton = new System.Windows.Forms.Button();
			this.brightnessLabel = new System.Windows.Forms.Label();
			this.blendingMaxLabel = new System.Windows.Forms.Label();
			this.brightnessNumEdit = new Brimeto.Vce.UI.Controls.NumericEdit();
			this.statusProvider = new Brimeto.Vce.UI.Controls.StatusProvider(this.components);
			this.blendingTrackBar = new System.Windows.Forms.TrackBar();
			this.blendingMinLabel = new System.Windows.Forms.Label();
			this.brightnessMinLabel = new System.Windows.Forms.Label();
			this.contrastMaxLabel = new System.Windows.Forms.Label();
			this.blendingNumEdit = new Brimeto.Vce.UI.Controls.NumericEdit();
			this.brightnessTrackBar = new System.Windows.Forms.TrackBar();
			this.blendingLabel = new System.Windows.Forms.Label();
			this.brightnessMaxLabel = new System.Windows.Forms.Label();
			this.contrastNumEdit = new Brimeto.Vce.UI.Controls.NumericEdit();
			this.contrastLabel = new System.Windows.Forms.Label();
			this.contrastTrackBar = new System.Windows.Forms.TrackBar();
			this.contrastMinLabel = new System.Windows.Forms.Label();
			this.colorByElevationContainer = new UltraExplorerBarContainerControl();
			this.colorByElevationTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
			this.periodLabel = new System.Windows.Forms.Label();
			this.baseElevationLabel = new System.Windows.Forms.Label();
			this.baseElevationEdit = new Brimeto.Vce.UI.Controls.ElevationEdit();
			this.periodDistanceEdit = new Brimeto.Vce.UI.Controls.DistanceEdit();
			this.elevationButtonsTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
			this.setElevationToZeroButton = new System.Windows.Forms.Button();
			this.setElevationFromSdeButton = new System.Windows.Forms.Button();
			this.spareContainer = new UltraExplorerBarContainerControl();
			this.ultraExplorerBarControl = new UltraExplorerBar();
			this.ButtonPanel.SuspendLayout();
			this.renderingTableLayoutPanel.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.blendingTrackBar)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.brightnessTrackBar)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.contrastTrackBar)).BeginInit();
			this.colorByElevationTableLayoutPanel.SuspendLayout();
			this.elevationButtonsTableLayoutPanel.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.ultraExplorerBarControl)).BeginInit();
			this.SuspendLayout();
			// 
			// Cancel
			// 
			this.Cancel.Click += new System.EventHandler(this.OnCancel);
			// 
			// Ok
			// 
			this.Ok.Click += new System.EventHandler(this.OnOK);
			// 
			// renderingContainer
			// 
			this.renderingContainer.Controls.Add(this.renderingTableLayoutPanel);
			resources.ApplyResources(this.renderingContainer, "ke");
			this.renderingContainer.Name = "ke";
			// 
			// renderingTableLayoutPanel
			// 
			this.renderingTableLayoutPanel.BackColor = System.Drawing.Color.LightGray;
			resources.ApplyResources(this.renderingTableLayoutPanel, "renderingTableLayoutPanel");
			this.renderingTableLayoutPanel.Controls.Add(this.resetButton, 1, 6);
			this.renderingTableLayoutPanel.Controls.Add(this.brightnessLabel, 0, 0);
			this.renderingTableLayoutPanel.Controls.Add(this.blendingMaxLabel, 2, 5);
			this.renderingTableLayoutPanel.Controls.Add(this.brightnessNumEdit, 1, 0);
			this.renderingTableLayoutPanel.Controls.Add(this.blendingTrackBar, 1, 5);
			this.renderingTableLayoutPanel.Controls.Add(this.brightnessTrackBar, 1, 1);
			this.renderingTableLayoutPanel.Controls.Add(this.brightnessMinLabel, 0, 1);
			this.renderingTableLayoutPanel.Controls.Add(this.brightnessMaxLabel, 2, 1);
			this.renderingTableLayoutPanel.Controls.Add(this.contrastNumEdit, 1, 2);
			this.renderingTableLayoutPanel.Controls.Add(this.contrastLabel, 0, 2);
			this.renderingTableLayoutPanel.Controls.Add(this.contrastTrackBar, 1, 3);
			this.renderingTableLayoutPanel.Controls.Add(this.contrastMinLabel, 0, 3);
			this.renderingTableLayoutPanel.Controls.Add(this.contrastMaxLabel, 2, 3);
			this.renderingTableLayoutPanel.Controls.Add(this.blendingMinLabel, 0, 5);
			this.renderingTableLayoutPanel.Controls.Add(this.blendingNumEdit, 1, 4);
			this.renderingTableLayoutPanel.Controls.Add(this.blendingLabel, 0, 4);
			this.renderingTableLayoutPanel.Name = "renderingTableLayoutPanel";
			// 
			// resetButton
			// 
			resources.ApplyResources(this.resetButton, "resetButton");
			this.resetButton.Name = "resetButton";
			this.resetButton.UseVisualStyleBackColor = true;
			this.resetButton.Click += new System.EventHandler(this.OnResetClick);
			// 
			// brightnessLabel
			// 
			resources.ApplyResources(this.brightnessLabel, "kh");
			this.brightnessLabel.Name = "kh";
			// 
			// blendingMaxLabel
			// 
			resources.ApplyResources(this.blendingMaxLabel, "blendingMaxLabel");
			this.blendingMaxLabel.Name = "blendingMaxLabel";
			// 
			// brightnessNumEdit
			// 
			resources.ApplyResources(this.brightnessNumEdit, "brightnessNumEdit");
			this.brightnessNumEdit.Name = "brightnessNumEdit";
			this.brightnessNumEdit.StatusProvider = this.statusProvider;
			this.brightnessNumEdit.Leave += new System.EventHandler(this.OnBrightnessEditLeave);
			// 
			// blendingTrackBar
			// 
			resources.ApplyResources(this.blendingTrackBar, "blendingTrackBar");
			this.blendingTrackBar.BackColor = System.Drawing.Color.LightGray;
			this.blendingTrackBar.Maximum = 200;
			this.blendingTrackBar.Name = "blendingTrackBar";
			this.blendingTrackBar.TickFrequency = 20;
			this.blendingTrackBar.ValueChanged += new System.EventHandler(this.OnBlendingValueChange);
			// 
			// blendingMinLabel
			// 
			resources.ApplyResources(this.blendingMinLabel, "blendingMinLabel");
			this.blendingMinLabel.Name = "blendingMinLabel";
			// 
			// brightnessMinLabel
			// 
			resources.ApplyResources(this.brightnessMinLabel, "brightnessMinLabel");
			this.brightnessMinLabel.Name = "brightnessMinLabel";
			// 
			// contrastMaxLabel
			// 
			resources.ApplyResources(this.contrastMaxLabel, "contrastMaxLabel");
			this.contrastMaxLabel.Name = "contrastMaxLabel";
			// 
			// blendingNumEdit
			// 
			resources.ApplyResources(this.blendingNumEdit, "blendingNumEdit");
			this.blendingNumEdit.Name = "blendingNumEdit";
			this.blendingNumEdit.StatusProvider = this.statusProvider;
			this.blendingNumEdit.Leave += new System.EventHandler(this.OnBlendingEditLeave);
			// 
			// brightnessTrackBar
			// 
			resources.ApplyResources(this.brightnessTrackBar, "brightnessTrackBar");
			this.brightnessTrackBar.BackColor = System.Drawing.Color.LightGray;
			this.brightnessTrackBar.Maximum = 200;
			this.brightnessTrackBar.Name = "brightnessTrackBar";
			this.brightnessTrackBar.TickFrequency = 20;
			this.brightnessTrackBar.ValueChanged += new System.EventHandler(this.OnBrightnessValueChange);
			// 
			// blendingLabel
			// 
			resources.ApplyResources(this.blendingLabel, "blendingLabel");
			this.blendingLabel.Name = "blendingLabel";
			// 
			// brightnessMaxLabel
			// 
			resources.ApplyResources(this.brightnessMaxLabel, "brightnessMaxLabel");
			this.brightnessMaxLabel.Name = "brightnessMaxLabel";
			// 
			// contrastNumEdit
			// 
			resources.ApplyResources(this.contrastNumEdit, "contrastNumEdit");
			this.contrastNumEdit.Name = "contrastNumEdit";
			this.contrastNumEdit.StatusProvider = this.statusProvider;
			this.contrastNumEdit.Leave += new System.EventHandler(this.OnContrastEditLeave);
			// 
			// contrastLabel
			// 
			resources.ApplyResources(this.contrastLabel, "contrastLabel");
			this.contrastLabel.Name = "contrastLabel";
			// 
			// contrastTrackBar
			// 
			resources.ApplyResources(this.contrastTrackBar, "contrastTrackBar");
			this.contrastTrackBar.BackColor = System.Drawing.Color.LightGray;
			this.contrastTrackBar.Cursor = System.Windows.Forms.Cursors.Default;
			this.contrastTrackBar.Maximum = 200;
			this.contrastTrackBar.Name = "contrastTrackBar";
			this.contrastTrackBar.TickFrequency = 20;
			this.contrastTrackBar.ValueChanged += new System.EventHandler(this.OnContrastChange);
			// 
			// contrastMinLabel
			// 
			resources.ApplyResources(this.contrastMinLabel, "contrastMinLabel");
			this.contrastMinLabel.Name = "contrastMinLabel";
			// 
			// colorByElevationContainer
			// 
			this.colorByElevationContainer.Controls.Add(this.colorByElevationTableLayoutPanel);
			resources.ApplyResources(this.colorByElevationContainer, "ausgabeAreitenCnd");
			this.colorByElevationContainer.Name = "ausgabeAreitenCnd";
			// 
			// colorByElevationTableLayoutPanel
			// 
			this.colorByElevationTableLayoutPanel.BackColor = System.Drawing.Color.LightGray;
			resources.ApplyResources(this.colorByElevationTableLayoutPanel, "usefh");
			this.colorByElevationTableLayoutPanel.Controls.Add(this.periodLabel, 0, 2);
			this.colorByElevationTableLayoutPanel.Controls.Add(this.baseElevationLabel, 0, 0);
			this.colorByElevationTableLayoutPanel.Controls.Add(this.baseElevationEdit, 0, 1);
			this.colorByElevationTableLayoutPanel.Controls.Add(this.periodDistanceEdit, 0, 3);
			this.colorByElevationTableLayoutPanel.Controls.Add(this.elevationButtonsTableLayoutPanel, 0, 4);
			this.colorByElevationTableLayoutPanel.Name = "usefh";
			// 
			// periodLabel
			// 
			resources.ApplyResources(this.periodLabel, "ki");
			this.periodLabel.Name = "ki";
			// 
			// baseElevationLabel
			// 
			resources.ApplyResources(this.baseElevationLabel, "kp");
			this.baseElevationLabel.Name = "kp";
			// 
			// baseElevationEdit
			// 
			resources.ApplyResources(this.baseElevationEdit, "kk");
			this.baseElevationEdit.AutoTabInGrid = false;
			this.baseElevationEdit.BackColor = System.Drawing.Color.Transparent;
			this.baseElevationEdit.CursorStyle = Brimeto.Sdk.UI.CursorStyle.Tool4;
			this.baseElevationEdit.FormatProperty.SingleRevolutionMode = 2;
			this.baseElevationEdit.Name = "kk";
			this.baseElevationEdit.TabsNeeded = 0;
			this.baseElevationEdit.UseVisualSnaps = true;
			this.baseElevationEdit.ValueChanged += new Brimeto.Sdk.UI.ValueChangedEventHandler(this.SdeElevationValueChanged);
			// 
			// periodDistanceEdit
			// 
			resources.ApplyResources(this.periodDistanceEdit, "kj");
			this.periodDistanceEdit.AutoTabInGrid = false;
			this.periodDistanceEdit.BackColor = System.Drawing.Color.Transparent;
			this.periodDistanceEdit.CursorStyle = Brimeto.Sdk.UI.CursorStyle.Tool4;
			this.periodDistanceEdit.Name = "kj";
			this.periodDistanceEdit.ShowCircleCursor = false;
			this.periodDistanceEdit.TabsNeeded = 0;
			this.periodDistanceEdit.UseVisualSnaps = true;
			this.periodDistanceEdit.ValueChanged += new Brimeto.Sdk.UI.ValueChangedEventHandler(this.OnTbElevationOfDistanceChanged);
			// 
			// elevationButtonsTableLayoutPanel
			// 
			resources.ApplyResources(this.elevationButtonsTableLayoutPanel, "kr");
			this.elevationButtonsTableLayoutPanel.Controls.Add(this.setElevationToZeroButton, 0, 0);
			this.elevationButtonsTableLayoutPanel.Controls.Add(this.setElevationFromSdeButton, 1, 0);
			this.elevationButtonsTableLayoutPanel.Name = "kr";
			// 
			// setElevationToZeroButton
			// 
			resources.ApplyResources(this.setElevationToZeroButton, "kt");
			this.setElevationToZeroButton.Name = "kt";
			this.setElevationToZeroButton.UseVisualStyleBackColor = true;
			this.setElevationToZeroButton.Click += new System.EventHandler(this.OnSetSdeElevationToZeroClick);
			// 
			// setElevationFromSdeButton
			// 
			resources.ApplyResources(this.setElevationFromSdeButton, "ks");
			this.setElevationFromSdeButton.Name = "ks";
			this.setElevationFromSdeButton.UseVisualStyleBackColor = true;
			this.setElevationFromSdeButton.Click += new System.EventHandler(this.OnSdeElevationSetButtonClick);
			// 
			// spareContainer
			// 
			resources.ApplyResources(this.spareContainer, "spareContainer");
			this.spareContainer.Name = "spareContainer";
			// 
			// ultraExplorerBarControl
			// 
			this.ultraExplorerBarControl.AcceptsFocus = Infragistics.Win.DefaultableBoolean.False;
			this.ultraExplorerBarControl.AnimationEnabled = false;
			appearance1.Cursor = System.Windows.Forms.Cursors.Arrow;
			this.ultraExplorerBarControl.Appearance = appearance1;
			this.ultraExplorerBarControl.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
			this.ultraExplorerBarControl.Controls.Add(this.renderingContainer);
			this.ultraExplorerBarControl.Controls.Add(this.colorByElevationContainer);
			resources.ApplyResources(this.ultraExplorerBarControl, "ultraExplorerBarControl");
			ultraExplorerBarGroup1.Container = this.renderingContainer;
			ultraExplorerBarGroup1.Settings.ContainerHeight = 251;
			ultraExplorerBarGroup1.Settings.ShowExpansionIndicator = Infragistics.Win.DefaultableBoolean.False;
			resources.ApplyResources(ultraExplorerBarGroup1, "bellrozhbohorro");
			ultraExplorerBarGroup2.Container = this.colorByElevationContainer;
			ultraExplorerBarGroup2.Settings.ContainerHeight = 160;
			ultraExplorerBarGroup2.Settings.ShowExpansionIndicator = Infragistics.Win.DefaultableBoolean.False;
			resources.ApplyResources(ultraExplorerBarGroup2, "colorByElevationGroup");
			this.ultraExplorerBarControl.Groups.AddRange(new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup[] {
            ultraExplorerBarGroup1,
            ultraExplorerBarGroup2});
			this.ultraExplorerBarControl.GroupSettings.ItemAreaInnerMargins.Bottom = 5;
			this.ultraExplorerBarControl.GroupSettings.ItemAreaInnerMargins.Left = 5;
			this.ultraExplorerBarControl.GroupSettings.ItemAreaInnerMargins.Right = 5;
			this.ultraExplorerBarControl.GroupSettings.ItemAreaInnerMargins.Top = 5;
			this.ultraExplorerBarControl.GroupSettings.ItemAreaOuterMargins.Bottom = 0;
			this.ultraExplorerBarControl.GroupSettings.ItemAreaOuterMargins.Left = 0;
			this.ultraExplorerBarControl.GroupSettings.ItemAreaOuterMargins.Right = 0;
			this.ultraExplorerBarControl.GroupSettings.ItemAreaOuterMargins.Top = 0;
			this.ultraExplorerBarControl.GroupSettings.Style = Infragistics.Win.UltraWinExplorerBar.GroupStyle.ControlContainer;
			this.ultraExplorerBarControl.GroupSpacing = 6;
			this.ultraExplorerBarControl.Margins.Bottom = 6;
			this.ultraExplorerBarControl.Margins.Left = 6;
			this.ultraExplorerBarControl.Margins.Right = 6;
			this.ultraExplorerBarControl.Margins.Top = 6;
			this.ultraExplorerBarControl.Name = "ultraExplorerBarControl";
			this.ultraExplorerBarControl.SettingsKey = "";
			this.ultraExplorerBarControl.ShowDefaultContextMenu = false;
			this.ultraExplorerBarControl.TabStop = false;
			// 
			// RenderingSettingsCmdUI
			// 
			resources.ApplyResources(this, "$this");
			this.Controls.Add(this.ultraExplorerBarControl);
			this.Name = "RenderingSettingsCmdUI";
			this.Controls.SetChildIndex(this.ultraExplorerBarControl, 0);
			this.Controls.SetChildIndex(this.ButtonPanel, 0);
			this.ButtonPanel.ResumeLayout(false);
			this.renderingTableLayoutPanel.ResumeLayout(false);
			this.renderingTableLayoutPanel.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.blendingTrackBar)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.brightnessTrackBar)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.contrastTrackBar)).EndInit();
			this.colorByElevationTableLayoutPanel.ResumeLayout(false);
			this.colorByElevationTableLayoutPanel.PerformLayout();
			this.elevationButtonsTableLayoutPanel.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.ultraExplorerBarControl)).EndInit();
			this.ResumeLayout(false);
		}
		#endregion
	}
}
