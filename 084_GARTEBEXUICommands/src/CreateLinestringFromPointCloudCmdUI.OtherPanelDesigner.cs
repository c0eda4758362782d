/*
 * Builds the command panel's controls in two explorer-bar groups: a grid bound to ExtractedPoint,
 * editing toggles and distance fields, each wired to its handler.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using Brimeto.Sdk.UI;
using Brimeto.Sdk.Interfaces.UI;
using Brimeto.Sdk.Construction;
using Brimeto.Sdk.Units;
using Brimeto.Sdk.Core;
using Brimeto.Vce.UI.Controls;
using Brimeto.Vce.UI.ConstructionCommands;
using Brimeto.Vce.Interfaces.Units;
using Brimeto.Vce.UI.BaseCommands;
using Brimeto.Sdk.Utilities;
using Brimeto.Vce.Hoops;

using Infragistics.Win;
using Infragistics.Win.UltraWinExplorerBar;
using Infragistics.Win.UltraWinEditors;




namespace GARTEBEX.UI.Commands
{
    public partial class CreateLinestringFromPointCloudCmdUI : HighlightingCommandUI
    {
        /// <summary>
        /// Layout and initialization are suspended on each container before properties are set and
        /// resumed only at the end, so resource-driven sizes and positions are applied in one pass.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CreateLinestringFromPointCloudCmdUI));
            Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup ultraExplorerBarGroup1 = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup();
            Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup ultraExplorerBarGroup2 = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup();
            this.ultraExplorerBarContainerControl1 = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarContainerControl();
            this.checkBoxDeleteClick = new System.Windows.Forms.CheckBox();
            this.labelHeight = new System.Windows.Forms.Label();
            this.comboBox_CoordinateSystem = new System.Windows.Forms.ComboBox();
            this.GroupBoxCoordinate = new System.Windows.Forms.GroupBox();
            this.checkBox_SetUnitaryDirectionWithFirstPoint = new System.Windows.Forms.CheckBox();
            this.ultraTrackBar1 = new Infragistics.Win.UltraWinEditors.UltraTrackBar();
            this.Label8 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.Label9 = new System.Windows.Forms.Label();
            this._bRubberBoxDisp = new System.Windows.Forms.CheckBox();
            this._bClose = new System.Windows.Forms.Button();
            this._bUndo = new System.Windows.Forms.Button();
            this.checkBox_bolHighlightSelectedOnly = new System.Windows.Forms.CheckBox();
            this.checkBox2 = new System.Windows.Forms.CheckBox();
            this.checkBoxInsertSegment = new System.Windows.Forms.CheckBox();
            this.comboBoxEntityPicker = new Brimeto.Vce.UI.Controls.ComboBoxEntityPicker();
            this.statusProvider1 = new Brimeto.Vce.UI.Controls.StatusProvider(this.components);
            this.label2 = new System.Windows.Forms.Label();
            this.comboBox2 = new System.Windows.Forms.ComboBox();
            this.label6 = new System.Windows.Forms.Label();
            this.ExtractedPointsDataGridView = new System.Windows.Forms.DataGridView();
            this.ID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ClassName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.RemoveColumn = new System.Windows.Forms.DataGridViewImageColumn();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.menuItemInvertX = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItemInvertZ = new System.Windows.Forms.ToolStripMenuItem();
            this.ExtractedPointsBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.groupedLayer1 = new GARTEBEX.UI.Commands.GroupedLayer();
            this.label1 = new System.Windows.Forms.Label();
            this.Label7 = new System.Windows.Forms.Label();
            this.coordinateEditRevitCenter = new Brimeto.Vce.UI.Controls.CoordinateEdit();
            this.ultraExplorerBarContainerControl2 = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarContainerControl();
            this.checkBox_IncludeOnlyInRadius = new System.Windows.Forms.CheckBox();
            this.distanceEdit1 = new Brimeto.Vce.UI.Controls.DistanceEdit();
            this.Label5 = new System.Windows.Forms.Label();
            this.checkBox_keepWorkingPlane = new System.Windows.Forms.CheckBox();
            this.checkBox_SelectFirstPoint = new System.Windows.Forms.CheckBox();
            this.Label11 = new System.Windows.Forms.Label();
            this.distanceEditToleranceOfPointsSearching = new Brimeto.Vce.UI.Controls.DistanceEdit();
            this.distanceEdit2 = new Brimeto.Vce.UI.Controls.DistanceEdit();
            this.label3 = new System.Windows.Forms.Label();
            this.layerVisibilityProvider1 = new Brimeto.Vce.UI.BaseCommands.LayerVisibilityProvider(this.components);
            this.buttonApply = new System.Windows.Forms.Button();
            this.ultraExplorerBar1 = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBar();
            this.checkBoxEdit = new System.Windows.Forms.CheckBox();
            this.ButtonPanel.SuspendLayout();
            this.ultraExplorerBarContainerControl1.SuspendLayout();
            this.GroupBoxCoordinate.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraTrackBar1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ExtractedPointsDataGridView)).BeginInit();
            this.contextMenuStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ExtractedPointsBindingSource)).BeginInit();
            this.ultraExplorerBarContainerControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraExplorerBar1)).BeginInit();
            this.ultraExplorerBar1.SuspendLayout();
            this.SuspendLayout();
            // 
            // ButtonPanel
            // 
            this.ButtonPanel.Controls.Add(this.buttonApply);
            resources.ApplyResources(this.ButtonPanel, "ButtonPanel");
            this.ButtonPanel.Controls.SetChildIndex(this.Ok, 0);
            this.ButtonPanel.Controls.SetChildIndex(this.Cancel, 0);
            this.ButtonPanel.Controls.SetChildIndex(this.buttonApply, 0);
            // 
            // Cancel
            // 
            resources.ApplyResources(this.Cancel, "Cancel");
            this.Cancel.Click += new System.EventHandler(this.buttonCancel_Click);
            // 
            // Ok
            // 
            resources.ApplyResources(this.Ok, "Ok");
            this.Ok.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // ultraExplorerBarGroup1
            // 
            ultraExplorerBarGroup1.Settings.Style = Infragistics.Win.UltraWinExplorerBar.GroupStyle.Office2003;
            resources.ApplyResources(ultraExplorerBarGroup1, "ultraExplorerBarGroup1");
            ((Infragistics.Shared.SubObjectBase)(ultraExplorerBarGroup1)).ForceApplyResources = "Appearance,SettingsKey,Text";
            // 
            // ultraExplorerBarContainerControl1
            // 
            this.ultraExplorerBarContainerControl1.Controls.Add(this.checkBoxEdit);
            this.ultraExplorerBarContainerControl1.Controls.Add(this.checkBoxDeleteClick);
            this.ultraExplorerBarContainerControl1.Controls.Add(this.labelHeight);
            this.ultraExplorerBarContainerControl1.Controls.Add(this.comboBox_CoordinateSystem);
            this.ultraExplorerBarContainerControl1.Controls.Add(this.GroupBoxCoordinate);
            this.ultraExplorerBarContainerControl1.Controls.Add(this.Label9);
            this.ultraExplorerBarContainerControl1.Controls.Add(this._bRubberBoxDisp);
            this.ultraExplorerBarContainerControl1.Controls.Add(this._bClose);
            this.ultraExplorerBarContainerControl1.Controls.Add(this._bUndo);
            this.ultraExplorerBarContainerControl1.Controls.Add(this.checkBox_bolHighlightSelectedOnly);
            this.ultraExplorerBarContainerControl1.Controls.Add(this.checkBox2);
            this.ultraExplorerBarContainerControl1.Controls.Add(this.checkBoxInsertSegment);
            this.ultraExplorerBarContainerControl1.Controls.Add(this.comboBoxEntityPicker);
            this.ultraExplorerBarContainerControl1.Controls.Add(this.label2);
            this.ultraExplorerBarContainerControl1.Controls.Add(this.comboBox2);
            this.ultraExplorerBarContainerControl1.Controls.Add(this.label6);
            this.ultraExplorerBarContainerControl1.Controls.Add(this.ExtractedPointsDataGridView);
            this.ultraExplorerBarContainerControl1.Controls.Add(this.groupedLayer1);
            this.ultraExplorerBarContainerControl1.Controls.Add(this.label1);
            this.ultraExplorerBarContainerControl1.Controls.Add(this.Label7);
            this.ultraExplorerBarContainerControl1.Controls.Add(this.coordinateEditRevitCenter);
            resources.ApplyResources(this.ultraExplorerBarContainerControl1, "ultraExplorerBarContainerControl1");
            this.ultraExplorerBarContainerControl1.Name = "ultraExplorerBarContainerControl1";
            // 
            // checkBoxDeleteClick
            // 
            resources.ApplyResources(this.checkBoxDeleteClick, "checkBoxDeleteClick");
            this.checkBoxDeleteClick.BackColor = System.Drawing.SystemColors.ControlLight;
            this.checkBoxDeleteClick.Image = global::GARTEBEX.UI.Commands.Properties.Resources.DeleteClick;
            this.checkBoxDeleteClick.Name = "checkBoxDeleteClick";
            this.checkBoxDeleteClick.UseVisualStyleBackColor = false;
            this.checkBoxDeleteClick.CheckedChanged += new System.EventHandler(this.checkBoxDeleteClick_CheckedChanged);
            // 
            // labelHeight
            // 
            resources.ApplyResources(this.labelHeight, "labelHeight");
            this.labelHeight.BackColor = System.Drawing.Color.Transparent;
            this.labelHeight.Name = "labelHeight";
            // 
            // comboBox_CoordinateSystem
            // 
            resources.ApplyResources(this.comboBox_CoordinateSystem, "comboBox_CoordinateSystem");
            this.comboBox_CoordinateSystem.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_CoordinateSystem.FormattingEnabled = true;
            this.comboBox_CoordinateSystem.Name = "comboBox_CoordinateSystem";
            this.comboBox_CoordinateSystem.SelectedIndexChanged += new System.EventHandler(this.comboBox_CoordinateSystem_SelectedIndexChanged);
            // 
            // GroupBoxCoordinate
            // 
            resources.ApplyResources(this.GroupBoxCoordinate, "GroupBoxCoordinate");
            this.GroupBoxCoordinate.BackColor = System.Drawing.Color.Transparent;
            this.GroupBoxCoordinate.Controls.Add(this.checkBox_SetUnitaryDirectionWithFirstPoint);
            this.GroupBoxCoordinate.Controls.Add(this.ultraTrackBar1);
            this.GroupBoxCoordinate.Controls.Add(this.Label8);
            this.GroupBoxCoordinate.Controls.Add(this.label4);
            this.GroupBoxCoordinate.Name = "GroupBoxCoordinate";
            this.GroupBoxCoordinate.TabStop = false;
            // 
            // checkBox_SetUnitaryDirectionWithFirstPoint
            // 
            resources.ApplyResources(this.checkBox_SetUnitaryDirectionWithFirstPoint, "checkBox_SetUnitaryDirectionWithFirstPoint");
            this.checkBox_SetUnitaryDirectionWithFirstPoint.BackColor = System.Drawing.Color.Transparent;
            this.checkBox_SetUnitaryDirectionWithFirstPoint.Name = "checkBox_SetUnitaryDirectionWithFirstPoint";
            this.checkBox_SetUnitaryDirectionWithFirstPoint.UseVisualStyleBackColor = false;
            this.checkBox_SetUnitaryDirectionWithFirstPoint.CheckedChanged += new System.EventHandler(this.checkBox_SetUnitaryDirectionWithFirstPoint_CheckedChanged);
            // 
            // ultraTrackBar1
            // 
            this.ultraTrackBar1.AlphaBlendMode = Infragistics.Win.AlphaBlendMode.Disabled;
            resources.ApplyResources(this.ultraTrackBar1, "ultraTrackBar1");
            this.ultraTrackBar1.BackColor = System.Drawing.Color.Transparent;
            this.ultraTrackBar1.BackColorInternal = System.Drawing.Color.Transparent;
            this.ultraTrackBar1.MaxValue = 30;
            this.ultraTrackBar1.Name = "ultraTrackBar1";
            this.ultraTrackBar1.SmallChange = 12;
            this.ultraTrackBar1.TrackThickness = 1;
            this.ultraTrackBar1.Value = 34;
            this.ultraTrackBar1.ValueObject = 34;
            this.ultraTrackBar1.ValueChanged += new System.EventHandler(this.ValueChanged);
            // 
            // Label8
            // 
            resources.ApplyResources(this.Label8, "Label8");
            this.Label8.BackColor = System.Drawing.Color.Transparent;
            this.Label8.Name = "Label8";
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.BackColor = System.Drawing.Color.Transparent;
            this.label4.Name = "label4";
            // 
            // Label9
            // 
            resources.ApplyResources(this.Label9, "Label9");
            this.Label9.BackColor = System.Drawing.Color.Transparent;
            this.Label9.Name = "Label9";
            // 
            // _bRubberBoxDisp
            // 
            resources.ApplyResources(this._bRubberBoxDisp, "_bRubberBoxDisp");
            this._bRubberBoxDisp.BackColor = System.Drawing.SystemColors.ControlLight;
            this._bRubberBoxDisp.Image = global::GARTEBEX.UI.Commands.Properties.Resources.SelectEntity;
            this._bRubberBoxDisp.Name = "_bRubberBoxDisp";
            this._bRubberBoxDisp.UseVisualStyleBackColor = false;
            this._bRubberBoxDisp.CheckedChanged += new System.EventHandler(this._bRubberBoxDisp_CheckedChanged);
            // 
            // _bClose
            // 
            resources.ApplyResources(this._bClose, "_bClose");
            this._bClose.Name = "_bClose";
            this._bClose.UseVisualStyleBackColor = true;
            this._bClose.Click += new System.EventHandler(this._bClose_Click);
            // 
            // _bUndo
            // 
            resources.ApplyResources(this._bUndo, "_bUndo");
            this._bUndo.Name = "_bUndo";
            this._bUndo.Enabled = false;
            this._bUndo.UseVisualStyleBackColor = true;
            this._bUndo.Click += new System.EventHandler(this._bUndo_Click);
            // 
            // checkBox_bolHighlightSelectedOnly
            // 
            resources.ApplyResources(this.checkBox_bolHighlightSelectedOnly, "checkBox_bolHighlightSelectedOnly");
            this.checkBox_bolHighlightSelectedOnly.BackColor = System.Drawing.Color.Transparent;
            this.checkBox_bolHighlightSelectedOnly.Name = "checkBox_bolHighlightSelectedOnly";
            this.checkBox_bolHighlightSelectedOnly.UseVisualStyleBackColor = false;
            this.checkBox_bolHighlightSelectedOnly.CheckedChanged += new System.EventHandler(this.checkBox_bolHighlightSelectedOnly_CheckedChanged);
            // 
            // checkBox2
            // 
            resources.ApplyResources(this.checkBox2, "checkBox2");
            this.checkBox2.BackColor = System.Drawing.SystemColors.ControlLight;
            this.checkBox2.Image = global::GARTEBEX.UI.Commands.Properties.Resources.AddLinestringSegment;
            this.checkBox2.Name = "checkBox2";
            this.checkBox2.UseVisualStyleBackColor = false;
            this.checkBox2.CheckedChanged += new System.EventHandler(this.checkBoxAddSegment_CheckedChanged);
            // 
            // checkBoxInsertSegment
            // 
            resources.ApplyResources(this.checkBoxInsertSegment, "checkBoxInsertSegment");
            this.checkBoxInsertSegment.BackColor = System.Drawing.SystemColors.ControlLight;
            this.checkBoxInsertSegment.Image = global::GARTEBEX.UI.Commands.Properties.Resources.InsertLinestringSegment;
            this.checkBoxInsertSegment.Name = "checkBoxInsertSegment";
            this.checkBoxInsertSegment.UseVisualStyleBackColor = false;
            this.checkBoxInsertSegment.CheckedChanged += new System.EventHandler(this.checkBoxInsertSegment_CheckedChanged);
            // 
            // comboBoxEntityPicker
            // 
            this.comboBoxEntityPicker.AllowNone = true;
            resources.ApplyResources(this.comboBoxEntityPicker, "comboBoxEntityPicker");
            this.comboBoxEntityPicker.BackColor = System.Drawing.Color.Transparent;
            this.comboBoxEntityPicker.Name = "comboBoxEntityPicker";
            this.comboBoxEntityPicker.SelectOnAdd = false;
            this.comboBoxEntityPicker.StatusProvider = this.statusProvider1;
            this.comboBoxEntityPicker.UseSelectionEngine = false;
            this.comboBoxEntityPicker.ValueChanged += new Brimeto.Sdk.UI.ValueChangedEventHandler(this.comboBoxEntityPicker_ValueChanged);
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.Name = "label2";
            // 
            // comboBox2
            // 
            resources.ApplyResources(this.comboBox2, "comboBox2");
            this.comboBox2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox2.FormattingEnabled = true;
            this.comboBox2.Name = "comboBox2";
            this.comboBox2.SelectedIndexChanged += new System.EventHandler(this.comboBox2_SelectedIndexChanged);
            // 
            // label6
            // 
            resources.ApplyResources(this.label6, "label6");
            this.label6.BackColor = System.Drawing.Color.Transparent;
            this.label6.Name = "label6";
            // 
            // ExtractedPointsDataGridView
            // 
            this.ExtractedPointsDataGridView.AllowUserToAddRows = false;
            this.ExtractedPointsDataGridView.AllowUserToDeleteRows = false;
            this.ExtractedPointsDataGridView.AutoGenerateColumns = false;
            this.ExtractedPointsDataGridView.BackgroundColor = System.Drawing.Color.White;
            this.ExtractedPointsDataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.ExtractedPointsDataGridView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ID,
            this.dataGridViewTextBoxColumn1,
            this.ClassName,
            this.RemoveColumn});
            this.ExtractedPointsDataGridView.ContextMenuStrip = this.contextMenuStrip1;
            this.ExtractedPointsDataGridView.DataSource = this.ExtractedPointsBindingSource;
            resources.ApplyResources(this.ExtractedPointsDataGridView, "ExtractedPointsDataGridView");
            this.ExtractedPointsDataGridView.MultiSelect = false;
            this.ExtractedPointsDataGridView.Name = "ExtractedPointsDataGridView";
            this.ExtractedPointsDataGridView.RowTemplate.Height = 20;
            this.ExtractedPointsDataGridView.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.ExtractedPointsDataGridView.ShowCellErrors = false;
            this.ExtractedPointsDataGridView.ShowCellToolTips = false;
            this.ExtractedPointsDataGridView.ShowEditingIcon = false;
            this.ExtractedPointsDataGridView.ShowRowErrors = false;
            this.ExtractedPointsDataGridView.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.ExtractedPointsDataGridView_CellClick);
            this.ExtractedPointsDataGridView.CellPainting += new System.Windows.Forms.DataGridViewCellPaintingEventHandler(this.dataGridView1_CellPainting);
            // 
            // ID
            // 
            this.ID.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.ID.DataPropertyName = "ID";
            this.ID.FillWeight = 1F;
            resources.ApplyResources(this.ID, "ID");
            this.ID.Name = "ID";
            this.ID.ReadOnly = true;
            this.ID.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // dataGridViewTextBoxColumn1
            // 
            this.dataGridViewTextBoxColumn1.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.dataGridViewTextBoxColumn1.DataPropertyName = "Name";
            this.dataGridViewTextBoxColumn1.FillWeight = 1F;
            resources.ApplyResources(this.dataGridViewTextBoxColumn1, "dataGridViewTextBoxColumn1");
            this.dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
            this.dataGridViewTextBoxColumn1.ReadOnly = true;
            this.dataGridViewTextBoxColumn1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // ClassName
            // 
            this.ClassName.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.ClassName.DataPropertyName = "ClassName";
            this.ClassName.FillWeight = 1F;
            resources.ApplyResources(this.ClassName, "ClassName");
            this.ClassName.Name = "ClassName";
            this.ClassName.ReadOnly = true;
            this.ClassName.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // RemoveColumn
            // 
            this.RemoveColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.RemoveColumn.FillWeight = 2F;
            resources.ApplyResources(this.RemoveColumn, "RemoveColumn");
            this.RemoveColumn.Image = global::GARTEBEX.UI.Commands.Properties.Resources.Delete;
            this.RemoveColumn.Name = "RemoveColumn";
            this.RemoveColumn.ReadOnly = true;
            this.RemoveColumn.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuItemInvertX,
            this.menuItemInvertZ});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            resources.ApplyResources(this.contextMenuStrip1, "contextMenuStrip1");
            this.contextMenuStrip1.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuStrip1_Opening);
            // 
            // menuItemInvertX
            // 
            this.menuItemInvertX.Name = "menuItemInvertX";
            resources.ApplyResources(this.menuItemInvertX, "menuItemInvertX");
            this.menuItemInvertX.Click += new System.EventHandler(this.menuItemInvertX_Click);
            // 
            // menuItemInvertZ
            // 
            this.menuItemInvertZ.Name = "menuItemInvertZ";
            resources.ApplyResources(this.menuItemInvertZ, "menuItemInvertZ");
            this.menuItemInvertZ.Click += new System.EventHandler(this.menuItemInvertZ_Click);
            // 
            // ExtractedPointsBindingSource
            // 
            this.ExtractedPointsBindingSource.DataSource = typeof(GARTEBEX.UI.Commands.ExtractedPoint);
            // 
            // groupedLayer1
            // 
            resources.ApplyResources(this.groupedLayer1, "groupedLayer1");
            this.groupedLayer1.BackColor = System.Drawing.Color.Transparent;
            this.layerVisibilityProvider1.SetLayerVisibilityProvider(this.groupedLayer1, this.layerVisibilityProvider1);
            this.groupedLayer1.Name = "groupedLayer1";
            this.groupedLayer1.StatusProvider = this.statusProvider1;
            this.groupedLayer1.UseUndoMarkers = true;
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Name = "label1";
            // 
            // Label7
            // 
            resources.ApplyResources(this.Label7, "Label7");
            this.Label7.BackColor = System.Drawing.Color.Transparent;
            this.Label7.Name = "Label7";
            // 
            // coordinateEditRevitCenter
            // 
            resources.ApplyResources(this.coordinateEditRevitCenter, "coordinateEditRevitCenter");
            this.coordinateEditRevitCenter.AngleCursorStyle = Brimeto.Sdk.UI.AngleStyle.Bearing;
            this.coordinateEditRevitCenter.AutoTabInGrid = false;
            this.coordinateEditRevitCenter.BackColor = System.Drawing.Color.Transparent;
            this.coordinateEditRevitCenter.ClientAreaText = "";
            this.coordinateEditRevitCenter.CoordinateType = new Brimeto.Vce.Interfaces.Units.CoordinateType[1];
            this.coordinateEditRevitCenter.DisplayPointID = false;
            this.coordinateEditRevitCenter.FormatProperty.SingleRevolutionMode = 2;
            this.coordinateEditRevitCenter.KeyboardOnlyInput = false;
            this.coordinateEditRevitCenter.Name = "coordinateEditRevitCenter";
            this.coordinateEditRevitCenter.RubberBoxCursorAngle = "360";
            this.coordinateEditRevitCenter.ShowElevationIf3D = true;
            this.coordinateEditRevitCenter.StatusProvider = null;
            this.coordinateEditRevitCenter.TabsNeeded = 1;
            this.coordinateEditRevitCenter.UseVisualSnaps = true;
            this.coordinateEditRevitCenter.ValueChanged += new Brimeto.Sdk.UI.ValueChangedEventHandler(this.coordinateEditStationLocation_ValueChanged);
            this.coordinateEditRevitCenter.MouseInViewDown += new Brimeto.Sdk.UI.MouseInViewEventHandler(this.coordinateEditStationLocation_MouseInViewDown);
            this.coordinateEditRevitCenter.MouseInViewUp += new Brimeto.Sdk.UI.MouseInViewEventHandler(this.coordinateEditStationLocation_MouseInViewUp);
            this.coordinateEditRevitCenter.MouseMoveInViewEvent += new Brimeto.Sdk.UI.ViewMouseEventHandler(this.coordinateEditStationLocation_MouseMoveInViewEvent);
            this.coordinateEditRevitCenter.GotFocus += new System.EventHandler(this.CoordinateEditStationLocation_GotFocus);
            this.coordinateEditRevitCenter.LostFocus += new System.EventHandler(this.CoordinateEditStationLocation_LostFocus);
            // 
            // ultraExplorerBarContainerControl2
            // 
            this.ultraExplorerBarContainerControl2.Controls.Add(this.checkBox_IncludeOnlyInRadius);
            this.ultraExplorerBarContainerControl2.Controls.Add(this.distanceEdit1);
            this.ultraExplorerBarContainerControl2.Controls.Add(this.Label5);
            this.ultraExplorerBarContainerControl2.Controls.Add(this.checkBox_keepWorkingPlane);
            this.ultraExplorerBarContainerControl2.Controls.Add(this.checkBox_SelectFirstPoint);
            this.ultraExplorerBarContainerControl2.Controls.Add(this.Label11);
            this.ultraExplorerBarContainerControl2.Controls.Add(this.distanceEditToleranceOfPointsSearching);
            this.ultraExplorerBarContainerControl2.Controls.Add(this.distanceEdit2);
            this.ultraExplorerBarContainerControl2.Controls.Add(this.label3);
            resources.ApplyResources(this.ultraExplorerBarContainerControl2, "ultraExplorerBarContainerControl2");
            this.ultraExplorerBarContainerControl2.Name = "ultraExplorerBarContainerControl2";
            // 
            // checkBox_IncludeOnlyInRadius
            // 
            resources.ApplyResources(this.checkBox_IncludeOnlyInRadius, "checkBox_IncludeOnlyInRadius");
            this.checkBox_IncludeOnlyInRadius.BackColor = System.Drawing.Color.Transparent;
            this.checkBox_IncludeOnlyInRadius.Name = "checkBox_IncludeOnlyInRadius";
            this.checkBox_IncludeOnlyInRadius.UseVisualStyleBackColor = false;
            this.checkBox_IncludeOnlyInRadius.CheckedChanged += new System.EventHandler(this.checkBox_IncludeOnlyInRadius_CheckedChanged);
            // 
            // distanceEdit1
            // 
            resources.ApplyResources(this.distanceEdit1, "distanceEdit1");
            this.distanceEdit1.BackColor = System.Drawing.Color.Transparent;
            this.distanceEdit1.CursorStyle = Brimeto.Sdk.UI.CursorStyle.RubberDistanceCircle;
            this.distanceEdit1.DistanceMin = new Brimeto.Sdk.Units.Distance(3);
            this.distanceEdit1.Name = "distanceEdit1";
            this.distanceEdit1.ShowCircleCursor = false;
            this.distanceEdit1.StatusProvider = null;
            this.distanceEdit1.ValueChanged += new Brimeto.Sdk.UI.ValueChangedEventHandler(this.RadiusRegion_ValueChanged);
            // 
            // Label5
            // 
            resources.ApplyResources(this.Label5, "Label5");
            this.Label5.BackColor = System.Drawing.Color.Transparent;
            this.Label5.Name = "Label5";
            // 
            // checkBox_keepWorkingPlane
            // 
            resources.ApplyResources(this.checkBox_keepWorkingPlane, "checkBox_keepWorkingPlane");
            this.checkBox_keepWorkingPlane.BackColor = System.Drawing.Color.Transparent;
            this.checkBox_keepWorkingPlane.Name = "checkBox_keepWorkingPlane";
            this.checkBox_keepWorkingPlane.UseVisualStyleBackColor = false;
            this.checkBox_keepWorkingPlane.CheckedChanged += new System.EventHandler(this.Control_Value_Changed);
            // 
            // checkBox_SelectFirstPoint
            // 
            resources.ApplyResources(this.checkBox_SelectFirstPoint, "checkBox_SelectFirstPoint");
            this.checkBox_SelectFirstPoint.BackColor = System.Drawing.Color.Transparent;
            this.checkBox_SelectFirstPoint.Name = "checkBox_SelectFirstPoint";
            this.checkBox_SelectFirstPoint.UseVisualStyleBackColor = false;
            this.checkBox_SelectFirstPoint.CheckedChanged += new System.EventHandler(this.Control_Value_Changed);
            // 
            // Label11
            // 
            resources.ApplyResources(this.Label11, "Label11");
            this.Label11.BackColor = System.Drawing.Color.Transparent;
            this.Label11.Name = "Label11";
            // 
            // distanceEditToleranceOfPointsSearching
            // 
            resources.ApplyResources(this.distanceEditToleranceOfPointsSearching, "distanceEditToleranceOfPointsSearching");
            this.distanceEditToleranceOfPointsSearching.BackColor = System.Drawing.Color.Transparent;
            this.distanceEditToleranceOfPointsSearching.CursorStyle = Brimeto.Sdk.UI.CursorStyle.RubberDistanceCircle;
            this.distanceEditToleranceOfPointsSearching.DistanceMin = new Brimeto.Sdk.Units.Distance(3);
            this.distanceEditToleranceOfPointsSearching.Name = "distanceEditToleranceOfPointsSearching";
            this.distanceEditToleranceOfPointsSearching.ShowCircleCursor = false;
            this.distanceEditToleranceOfPointsSearching.StatusProvider = null;
            this.distanceEditToleranceOfPointsSearching.ValueChanged += new Brimeto.Sdk.UI.ValueChangedEventHandler(this.distanceEditToleranceOfPointSearching_ValueChanged);
            // 
            // distanceEdit2
            // 
            resources.ApplyResources(this.distanceEdit2, "distanceEdit2");
            this.distanceEdit2.BackColor = System.Drawing.Color.Transparent;
            this.distanceEdit2.CursorStyle = Brimeto.Sdk.UI.CursorStyle.RubberDistanceCircle;
            this.distanceEdit2.DistanceMin = new Brimeto.Sdk.Units.Distance(3);
            this.distanceEdit2.Name = "distanceEdit2";
            this.distanceEdit2.ShowCircleCursor = false;
            this.distanceEdit2.StatusProvider = null;
            this.distanceEdit2.ValueChanged += new Brimeto.Sdk.UI.ValueChangedEventHandler(this.distanceEdit2_ValueChanged);
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.BackColor = System.Drawing.Color.Transparent;
            this.label3.Name = "label3";
            // 
            // buttonApply
            // 
            resources.ApplyResources(this.buttonApply, "buttonApply");
            this.buttonApply.Name = "buttonApply";
            this.buttonApply.UseVisualStyleBackColor = true;
            this.buttonApply.Click += new System.EventHandler(this.buttonApply_Click);
            // 
            // ultraExplorerBar1
            // 
            this.ultraExplorerBar1.AcceptsFocus = Infragistics.Win.DefaultableBoolean.False;
            this.ultraExplorerBar1.AnimationEnabled = false;
            this.ultraExplorerBar1.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            this.ultraExplorerBar1.Controls.Add(this.ultraExplorerBarContainerControl1);
            this.ultraExplorerBar1.Controls.Add(this.ultraExplorerBarContainerControl2);
            resources.ApplyResources(this.ultraExplorerBar1, "ultraExplorerBar1");
            ultraExplorerBarGroup1.Container = this.ultraExplorerBarContainerControl1;
            ultraExplorerBarGroup1.Key = "GroupNumbers";
            ultraExplorerBarGroup1.Settings.ContainerHeight = 39;
            ultraExplorerBarGroup1.Settings.HeaderVisible = Infragistics.Win.DefaultableBoolean.False;
            ultraExplorerBarGroup1.Settings.ShowExpansionIndicator = Infragistics.Win.DefaultableBoolean.False;
            ultraExplorerBarGroup2.Container = this.ultraExplorerBarContainerControl2;
            ultraExplorerBarGroup2.Key = "GroupMisc";
            ultraExplorerBarGroup2.Settings.ContainerHeight = 40;
            ultraExplorerBarGroup2.Settings.ShowExpansionIndicator = Infragistics.Win.DefaultableBoolean.True;
            ultraExplorerBarGroup2.Settings.Style = Infragistics.Win.UltraWinExplorerBar.GroupStyle.Office2003;
            resources.ApplyResources(ultraExplorerBarGroup2, "ultraExplorerBarGroup2");
            ((Infragistics.Shared.SubObjectBase)(ultraExplorerBarGroup2)).ForceApplyResources = "Appearance";
            this.ultraExplorerBar1.Groups.AddRange(new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup[] {
            ultraExplorerBarGroup1,
            ultraExplorerBarGroup2});
            this.ultraExplorerBar1.GroupSettings.ItemAreaInnerMargins.Bottom = 0;
            this.ultraExplorerBar1.GroupSettings.ItemAreaInnerMargins.Left = 0;
            this.ultraExplorerBar1.GroupSettings.ItemAreaInnerMargins.Right = 0;
            this.ultraExplorerBar1.GroupSettings.ItemAreaInnerMargins.Top = 0;
            this.ultraExplorerBar1.GroupSettings.ItemAreaOuterMargins.Bottom = 0;
            this.ultraExplorerBar1.GroupSettings.ItemAreaOuterMargins.Left = 0;
            this.ultraExplorerBar1.GroupSettings.ItemAreaOuterMargins.Right = 0;
            this.ultraExplorerBar1.GroupSettings.ItemAreaOuterMargins.Top = 0;
            this.ultraExplorerBar1.GroupSpacing = 4;
            this.ultraExplorerBar1.Margins.Bottom = 4;
            this.ultraExplorerBar1.Margins.Left = 4;
            this.ultraExplorerBar1.Margins.Right = 4;
            this.ultraExplorerBar1.Margins.Top = 4;
            this.ultraExplorerBar1.Name = "ultraExplorerBar1";
            this.ultraExplorerBar1.SettingsKey = "GroupsExample";
            this.ultraExplorerBar1.ShowDefaultContextMenu = false;
            this.ultraExplorerBar1.TabStop = false;
            this.ultraExplorerBar1.UseLargeGroupHeaderImages = Infragistics.Win.DefaultableBoolean.False;
            this.ultraExplorerBar1.GroupCollapsing += new Infragistics.Win.UltraWinExplorerBar.GroupCollapsingEventHandler(this.ultraExplorerBar1_GroupCollapsing);
            // 
            // checkBoxEdit
            // 
            resources.ApplyResources(this.checkBoxEdit, "checkBoxEdit");
            this.checkBoxEdit.BackColor = System.Drawing.SystemColors.ControlLight;
            this.checkBoxEdit.Name = "checkBoxEdit";
            this.checkBoxEdit.Enabled = false;
            this.checkBoxEdit.UseVisualStyleBackColor = false;
            this.checkBoxEdit.CheckedChanged += new System.EventHandler(this.checkBoxEdit_CheckedChanged);
            // 
            // CreateLinestringFromPointCloudCmdUI
            // 
            this.AcceptButton = this.Ok;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.Cancel;
            this.Controls.Add(this.ultraExplorerBar1);
            this.Name = "CreateLinestringFromPointCloudCmdUI";
            this.Controls.SetChildIndex(this.ButtonPanel, 0);
            this.Controls.SetChildIndex(this.ultraExplorerBar1, 0);
            this.ButtonPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ultraExplorerBar1)).EndInit();
            this.ultraExplorerBar1.ResumeLayout(false);
            this.ultraExplorerBarContainerControl1.ResumeLayout(false);
            this.ultraExplorerBarContainerControl1.PerformLayout();
            this.GroupBoxCoordinate.ResumeLayout(false);
            this.GroupBoxCoordinate.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraTrackBar1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ExtractedPointsDataGridView)).EndInit();
            this.contextMenuStrip1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ExtractedPointsBindingSource)).EndInit();
            this.ultraExplorerBarContainerControl2.ResumeLayout(false);
            this.ultraExplorerBarContainerControl2.PerformLayout();
            this.ResumeLayout(false);

        }
    }
}
