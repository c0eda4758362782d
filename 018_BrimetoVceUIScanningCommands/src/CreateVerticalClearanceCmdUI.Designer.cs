using System.Windows.Forms;
using System;
using System.Drawing;

using Brimeto.Vce.UI.Controls;
using Brimeto.Vce.Interfaces.Units;

namespace Brimeto.Vce.UI.ScanningCommands
{
    partial class CreateVerticalClearanceCmdUI : Brimeto.Vce.UI.BaseCommands.ScanningCommandUI
    {
        private System.ComponentModel.IContainer components;
        private Infragistics.Win.UltraWinExplorerBar.UltraExplorerBar ExplorerBar;
        private Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarContainerControl PickContainer;
        private Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarContainerControl ComboContainer;
        private Brimeto.Vce.UI.Controls.StatusProvider statusProvider;
        private System.Windows.Forms.ComboBox DirectionComb;
        private System.Windows.Forms.RichTextBox MessagePaneText;
        private System.Windows.Forms.Button Clear;
        private Brimeto.Vce.UI.Controls.CoordinateEdit CoordinateEdit;
        private System.Windows.Forms.Label CoordMsgLabel;
        private System.Windows.Forms.Label PickLabel;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null)
					components.Dispose();
			}
			UIManager.BrimetoOffice.TheOffice.MainWindow.AppViewManager.RemoveOverlayGeometry(RoadOpeningSymbologyId);

            UIManager.BrimetoOffice.TheOffice.MainWindow.AppViewManager.RemoveOverlayGeometry(RoadOpeningClearanceId);

			base.Dispose(disposing);
		}

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CreateVerticalClearanceCmdUI));
            Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup MeasureGroup = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup();
            Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup FromGroup = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup();
            this.ExplorerBar = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBar();
            this.PickContainer = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarContainerControl();
            this.CoordMsgLabel = new System.Windows.Forms.Label();
            this.PickLabel = new System.Windows.Forms.Label();
            this.ComboContainer = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarContainerControl();
            this.MessagePaneText = new System.Windows.Forms.RichTextBox();
            this.Clear = new System.Windows.Forms.Button();
            this.CoordinateEdit = new Brimeto.Vce.UI.Controls.CoordinateEdit();
            this.DirectionComb = new System.Windows.Forms.ComboBox();
            this.statusProvider = new Brimeto.Vce.UI.Controls.StatusProvider(this.components);
            this.ButtonPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ExplorerBar)).BeginInit();
            this.SuspendLayout();
            // 
            // ButtonPanel
            // 
            resources.ApplyResources(this.ButtonPanel, "ButtonPanel");
            // 
            // Cancel
            // 
            resources.ApplyResources(this.Cancel, "Cancel");
            this.Cancel.Click += new System.EventHandler(this.Cancel_Clicked);
            // 
            // Ok
            // 
            resources.ApplyResources(this.Ok, "Ok");
            this.Ok.Click += new System.EventHandler(this.Accept_Clicked);
            // 
            // statusProvider
            // 
            this.statusProvider.ContainerControl = this;
            // 
            // ExplorerBar
            // 
            this.ExplorerBar.AcceptsFocus = Infragistics.Win.DefaultableBoolean.False;
            this.ExplorerBar.AnimationEnabled = false;
            this.ExplorerBar.Controls.Add(this.PickContainer);
            this.ExplorerBar.Controls.Add(this.ComboContainer);
            resources.ApplyResources(this.ExplorerBar, "ExplorerBar");
            this.ExplorerBar.GroupSpacing = 4;
            this.ExplorerBar.Groups.AddRange(new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup[] {
            FromGroup,
            MeasureGroup});
            this.ExplorerBar.Name = "ExplorerBar";
            this.ExplorerBar.ShowDefaultContextMenu = false;
            this.ExplorerBar.Margins.Bottom = 4;
            this.ExplorerBar.Margins.Left = 4;
            this.ExplorerBar.Margins.Right = 4;
            this.ExplorerBar.Margins.Top = 4;
            this.ExplorerBar.SettingsKey = "ExtractPointCmdUI.ExplorerBar.ExpandedCollapsedState";
            this.ExplorerBar.TabStop = false;
            this.ExplorerBar.UseLargeGroupHeaderImages = Infragistics.Win.DefaultableBoolean.False;
            // 
            // PickContainer
            // 
            this.PickContainer.Controls.Add(this.CoordMsgLabel);
            this.PickContainer.Controls.Add(this.PickLabel);
            this.PickContainer.Controls.Add(this.CoordinateEdit);
            this.PickContainer.Controls.Add(this.DirectionComb);
            resources.ApplyResources(this.PickContainer, "PickContainer");
            this.PickContainer.Name = "PickContainer";
            // 
            // CoordMsgLabel
            // 
            this.CoordMsgLabel.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.CoordMsgLabel, "CoordMsgLabel");
            this.CoordMsgLabel.Name = "CoordMsgLabel";
            // 
            // PickLabel
            // 
            this.PickLabel.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.PickLabel, "PickLabel");
            this.PickLabel.Name = "PickLabel";
            // 
            // ComboContainer
            // 
            this.ComboContainer.Controls.Add(this.MessagePaneText);
            this.ComboContainer.Controls.Add(this.Clear);
            resources.ApplyResources(this.ComboContainer, "ComboContainer");
            this.ComboContainer.Name = "ComboContainer";
            // 
            // MessagePaneText
            // 
            this.MessagePaneText.BackColor = System.Drawing.SystemColors.ControlLight;
            this.MessagePaneText.BorderStyle = System.Windows.Forms.BorderStyle.None;
            resources.ApplyResources(this.MessagePaneText, "MessagePaneText");
            this.MessagePaneText.Name = "MessagePaneText";
            this.MessagePaneText.ReadOnly = true;
            // 
            // Clear
            // 
            resources.ApplyResources(this.Clear, "Clear");
            this.Clear.Name = "Clear";
            this.Clear.Enabled = false;
            this.Clear.UseVisualStyleBackColor = true;
            this.Clear.Click += new System.EventHandler(this.DirComboBoxChanged);
            // 
            // CreateVerticalClearanceCmdUI
            // 
            this.AcceptButton = this.Ok;
            resources.ApplyResources(this, "$this");
            this.CancelButton = this.Cancel;
            this.Controls.Add(this.ExplorerBar);
            this.Name = "CreateVerticalClearanceCmdUI";
            this.Controls.SetChildIndex(this.ExplorerBar, 0);
            this.Controls.SetChildIndex(this.ButtonPanel, 0);
            this.ButtonPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ExplorerBar)).EndInit();

            MeasureGroup.Settings.ItemAreaInnerMargins.Bottom = 1;
            MeasureGroup.Settings.ItemAreaInnerMargins.Left = 1;
            MeasureGroup.Settings.ItemAreaInnerMargins.Right = 1;
            MeasureGroup.Settings.ItemAreaInnerMargins.Top = 1;
            MeasureGroup.Settings.ItemAreaOuterMargins.Bottom = 1;
            MeasureGroup.Settings.ItemAreaOuterMargins.Left = 1;
            MeasureGroup.Settings.ItemAreaOuterMargins.Right = 1;
            MeasureGroup.Settings.ItemAreaOuterMargins.Top = 1;
            MeasureGroup.Settings.Style = Infragistics.Win.UltraWinExplorerBar.GroupStyle.ControlContainer;
            resources.ApplyResources(MeasureGroup, "MeasureGroup");
            MeasureGroup.Container = this.ComboContainer;
            MeasureGroup.Key = "Combo";
            MeasureGroup.Settings.ContainerHeight = 120;
            MeasureGroup.Settings.HeaderVisible = Infragistics.Win.DefaultableBoolean.True;
            FromGroup.Settings.Style = Infragistics.Win.UltraWinExplorerBar.GroupStyle.ControlContainer;
            resources.ApplyResources(FromGroup, "ToGroup");
            FromGroup.Container = this.PickContainer;
            FromGroup.Key = "Pick";
            FromGroup.Settings.ContainerHeight = 36;
            FromGroup.Settings.HeaderVisible = Infragistics.Win.DefaultableBoolean.True;
            FromGroup.Settings.ItemAreaInnerMargins.Bottom = 1;
            FromGroup.Settings.ItemAreaInnerMargins.Left = 1;
            FromGroup.Settings.ItemAreaInnerMargins.Right = 1;
            FromGroup.Settings.ItemAreaInnerMargins.Top = 1;
            FromGroup.Settings.ItemAreaOuterMargins.Bottom = 1;
            FromGroup.Settings.ItemAreaOuterMargins.Left = 1;
            FromGroup.Settings.ItemAreaOuterMargins.Right = 1;
            FromGroup.Settings.ItemAreaOuterMargins.Top = 1;

            // 
            // CoordinateEdit
            // 
            this.CoordinateEdit.AutoTabInGrid = false;
            this.CoordinateEdit.BackColor = System.Drawing.Color.Transparent;
            this.CoordinateEdit.AllowedPickerTypes = null;
            this.CoordinateEdit.ClientAreaText = "";
            this.CoordinateEdit.CoordinateType = new Brimeto.Vce.Interfaces.Units.CoordinateType[1];
            this.CoordinateEdit.DefaultPickerType = Brimeto.Vce.Graphics.PickerType.ePickCenter;
            this.CoordinateEdit.DisplayPointID = false;
            resources.ApplyResources(this.CoordinateEdit, "CoordinateEdit");
            this.CoordinateEdit.AngleCursorStyle = Brimeto.Sdk.UI.AngleStyle.ePointStyles;
            this.CoordinateEdit.FormatProperty.SingleRevolutionMode = 2;
            this.CoordinateEdit.KeyboardOnlyInput = false;
            this.CoordinateEdit.Name = "CoordinateEdit";
            this.CoordinateEdit.RubberBoxCursorAngle = 0D;
            this.CoordinateEdit.ShowElevationIf3D = true;
            this.CoordinateEdit.StatusProvider = null;
            this.CoordinateEdit.TabsNeeded = 1;
            this.CoordinateEdit.TabIndex = 1;
            this.CoordinateEdit.TabStop = true;
            this.CoordinateEdit.UseVisualSnaps = true;
            this.CoordinateEdit.ValueChanged += new Brimeto.Sdk.UI.ValueChangedEventHandler(this.OnValueChanged);

            resources.ApplyResources(this.DirectionComb, "DirectionComb");
            this.DirectionComb.FormattingEnabled = true;
            this.DirectionComb.Name = "DirectionComb";
            this.DirectionComb.DropDownStyle = ComboBoxStyle.DropDownList;
            this.DirectionComb.SelectedIndexChanged += new System.EventHandler(this.DirComboBoxChanged);

            this.ResumeLayout(false);
        }


        #endregion


    }
}
