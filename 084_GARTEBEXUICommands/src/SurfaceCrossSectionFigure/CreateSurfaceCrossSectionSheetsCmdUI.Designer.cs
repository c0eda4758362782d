namespace GARTEBEX.UI.Commands.SurfaceCrossSectionFigure
{
    public partial class CreateSurfaceCrossSectionSheetsCmdUI : Brimeto.Vce.UI.BaseCommands.HighlightingCommandUI
    {
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CreateSurfaceCrossSectionSheetsCmdUI));
            Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup SheetPlaceGroup_Group = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup();
            Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup SheetStyle_Group = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup();
            Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup SheetFilter_Group = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup();
            Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup PlacementBar_Group = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup();
            Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup TextStyleGroup = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup();
            this.PlaceSheet = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarContainerControl();
            this.SheetGrid = new System.Windows.Forms.DataGridView();
            this.DataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DataGridViewImageColumn1 = new System.Windows.Forms.DataGridViewImageColumn();
            this.ButtonDown = new System.Windows.Forms.Button();
            this.ButtonUp = new System.Windows.Forms.Button();
            this.ButtonAdd = new System.Windows.Forms.Button();
            this.DeleteButton = new System.Windows.Forms.Button();
            this.SelectionPicker = new Brimeto.Vce.UI.Controls.MemberSelection();
            this.SelectionCaption = new System.Windows.Forms.Label();
            this.FromSelectionButton = new System.Windows.Forms.RadioButton();
            this.FromSurfaceButton = new System.Windows.Forms.RadioButton();
            this.StylePanel = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarContainerControl();
            this.SheetStyle = new GridEntityAndLayer();
            this.OptionsPanel = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarContainerControl();
            this.DevicePointFeatureStyle = new GridEntityAndLayer();
            this.TianglePanel = new Brimeto.Vce.UI.Controls.DistanceEdit();
            this.TriangleCaption = new System.Windows.Forms.Label();
            this.SquareCB = new System.Windows.Forms.RadioButton();
            this.SymbolLayerPicker = new Brimeto.Vce.UI.Controls.Layer();
            this.DrawCirclesCB = new System.Windows.Forms.CheckBox();
            this.CircleRadiusEdit = new Brimeto.Vce.UI.Controls.DistanceEdit();
            this.WidthCaption = new System.Windows.Forms.Label();
            this.FillSymbolsCB = new System.Windows.Forms.CheckBox();
            this.TriangleCB = new System.Windows.Forms.RadioButton();
            this.DualListPanel = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarContainerControl();
            this.HorizontalScaleEdit = new Brimeto.Vce.UI.Controls.NumericEdit();
            this.VerticalScaleEdit = new Brimeto.Vce.UI.Controls.NumericEdit();
            this.StationRangeRB = new System.Windows.Forms.RadioButton();
            this.PointRangeRB = new System.Windows.Forms.RadioButton();
            this.StartStationEdit = new Brimeto.Vce.UI.Controls.NumericEdit();
            this.EndStationEdit = new Brimeto.Vce.UI.Controls.NumericEdit();
            this.StartPointEdit = new Brimeto.Vce.UI.Controls.CoordinateEdit();
            this.EndPointEdit = new Brimeto.Vce.UI.Controls.CoordinateEdit();
            this.EveryEdit = new Brimeto.Vce.UI.Controls.NumericEdit();
            this.SheetNameText = new System.Windows.Forms.TextBox();
            this.AlignmentPicker = new Brimeto.Vce.UI.Controls.ComboBoxEntityPicker();
            this.HorizontalScaleCaption = new System.Windows.Forms.Label();
            this.VerticalScaleCaption = new System.Windows.Forms.Label();
            this.StationCaption = new System.Windows.Forms.Label();
            this.PointsCaption = new System.Windows.Forms.Label();
            this.EveryCaption = new System.Windows.Forms.Label();
            this.SheetNameCaption = new System.Windows.Forms.Label();
            this.AlignmentCaption = new System.Windows.Forms.Label();
            this.TextStylePanel = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarContainerControl();
            this.FilterStationCB = new System.Windows.Forms.CheckBox();
            this.FilterElevationCB = new System.Windows.Forms.CheckBox();
            this.FilterFrom = new Brimeto.Vce.UI.Controls.NumericEdit();
            this.FilterFromCaption = new System.Windows.Forms.Label();
            this.ElevationFrom = new Brimeto.Vce.UI.Controls.NumericEdit();
            this.ElevationFromCaption = new System.Windows.Forms.Label();
            this.FilterTo = new Brimeto.Vce.UI.Controls.NumericEdit();
            this.FilterToCaption = new System.Windows.Forms.Label();
            this.ElevationTo = new Brimeto.Vce.UI.Controls.NumericEdit();
            this.ElevationToCaption = new System.Windows.Forms.Label();
            this.TextStylePicker = new Brimeto.Vce.UI.Controls.TextStyle();
            this.TextStyleCaption = new System.Windows.Forms.Label();
            this.LayerCaption = new System.Windows.Forms.Label();
            this.ActiveSurfaceLabel = new System.Windows.Forms.TextBox();
            this.LayerPicker = new Brimeto.Vce.UI.Controls.Layer();
            this.ImagesPath = new System.Windows.Forms.TextBox();
            this.TriangleRB = new System.Windows.Forms.RadioButton();
            this.SquareRB = new System.Windows.Forms.RadioButton();
            this.VerticalTriangleRB = new System.Windows.Forms.RadioButton();
            this.roundConfigCB = new System.Windows.Forms.CheckBox();
            this.FigureTypeCaption = new System.Windows.Forms.Label();
            this.CornerPropertiesCaption = new System.Windows.Forms.Label();
            this.ImageFileCaption = new System.Windows.Forms.Label();
            this.FigureLayerPicker = new Brimeto.Vce.UI.Controls.Layer();
            this.FigureLayerCaption = new System.Windows.Forms.Label();
            this.CornerLayerPicker = new Brimeto.Vce.UI.Controls.Layer();
            this.CornerLayerCaption = new System.Windows.Forms.Label();
            this.FigureTextStylePicker = new Brimeto.Vce.UI.Controls.TextStyle();
            this.CornerTextStylePicker = new Brimeto.Vce.UI.Controls.TextStyle();
            this.FigureTextStyleCaption = new System.Windows.Forms.Label();
            this.CornerTextStyleCaption = new System.Windows.Forms.Label();
            this.StatusProvider = new Brimeto.Vce.UI.Controls.StatusProvider(this.components);
            this.PlacementBar = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBar();
            ButtonPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.SheetGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PlacementBar)).BeginInit();
            this.PlacementBar.SuspendLayout();
            this.SuspendLayout();
            // 
            // ButtonPanel
            // 
            resources.ApplyResources(ButtonPanel, "ButtonPanel");
            // 
            // Cancel
            // 
            resources.ApplyResources(Cancel, "Cancel");
            Cancel.Click += new System.EventHandler(Cancel_Click);
            // 
            // Ok
            // 
            resources.ApplyResources(Ok, "Ok");
            Ok.Click += new System.EventHandler(Ok_Click);
            // 
            // PlaceSheet
            // 
            this.PlaceSheet.Controls.Add(this.SheetGrid);
            this.PlaceSheet.Controls.Add(this.ButtonDown);
            this.PlaceSheet.Controls.Add(this.ButtonUp);
            this.PlaceSheet.Controls.Add(this.ButtonAdd);
            this.PlaceSheet.Controls.Add(this.DeleteButton);
            this.PlaceSheet.Controls.Add(this.SelectionPicker);
            this.PlaceSheet.Controls.Add(this.SelectionCaption);
            this.PlaceSheet.Controls.Add(this.FromSelectionButton);
            this.PlaceSheet.Controls.Add(this.FromSurfaceButton);
            resources.ApplyResources(this.PlaceSheet, "PlaceSheet");
            this.PlaceSheet.Name = "PlaceSheet";
            // 
            // SheetGrid
            // 
            this.SheetGrid.AllowUserToAddRows = false;
            this.SheetGrid.AllowUserToDeleteRows = false;
            this.SheetGrid.AllowUserToResizeColumns = false;
            this.SheetGrid.AllowUserToResizeRows = false;
            resources.ApplyResources(this.SheetGrid, "SheetGrid");
            this.SheetGrid.BackgroundColor = System.Drawing.Color.White;
            this.SheetGrid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.SheetGrid.Columns.AddRange(this.DataGridViewTextBoxColumn1,
                                            this.DataGridViewImageColumn1);
            this.SheetGrid.Name = "SheetGrid";
            this.SheetGrid.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.SheetGrid.RowTemplate.Height = 20;
            this.SheetGrid.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.SheetGrid.ShowCellErrors = false;
            this.SheetGrid.ShowCellToolTips = false;
            this.SheetGrid.ShowEditingIcon = false;
            this.SheetGrid.ShowRowErrors = false;
            this.SheetGrid.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(SheetGrid_CellClick);
            this.SheetGrid.CellPainting += new System.Windows.Forms.DataGridViewCellPaintingEventHandler(SheetGrid_CellPainting);
            this.SheetGrid.SelectionChanged += new System.EventHandler(SheetGrid_SelectionChanged);
            // 
            // DataGridViewTextBoxColumn1
            // 
            this.DataGridViewTextBoxColumn1.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            resources.ApplyResources(this.DataGridViewTextBoxColumn1, "DataGridViewTextBoxColumn1");
            this.DataGridViewTextBoxColumn1.Name = "DataGridViewTextBoxColumn1";
            this.DataGridViewTextBoxColumn1.ReadOnly = true;
            // 
            // DataGridViewImageColumn1
            // 
            this.DataGridViewImageColumn1.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            resources.ApplyResources(this.DataGridViewImageColumn1, "DataGridViewImageColumn1");
            this.DataGridViewImageColumn1.Image = global::GARTEBEX.UI.Commands.Properties.Resources.Delete;
            this.DataGridViewImageColumn1.Name = "DataGridViewImageColumn1";
            // 
            // ButtonDown
            // 
            this.ButtonDown.Image = global::GARTEBEX.UI.Commands.Properties.Resources.MoveDown;
            resources.ApplyResources(this.ButtonDown, "ButtonDown");
            this.ButtonDown.Name = "ButtonDown";
            this.ButtonDown.UseVisualStyleBackColor = true;
            this.ButtonDown.Click += new System.EventHandler(ButtonDown_Click);
            // 
            // ButtonUp
            // 
            this.ButtonUp.Image = global::GARTEBEX.UI.Commands.Properties.Resources.MoveUp;
            resources.ApplyResources(this.ButtonUp, "ButtonUp");
            this.ButtonUp.Name = "ButtonUp";
            this.ButtonUp.UseVisualStyleBackColor = true;
            this.ButtonUp.Click += new System.EventHandler(ButtonUp_Click);
            // 
            // ButtonAdd
            // 
            resources.ApplyResources(this.ButtonAdd, "ButtonAdd");
            this.ButtonAdd.Name = "ButtonAdd";
            this.ButtonAdd.UseVisualStyleBackColor = true;
            this.ButtonAdd.Click += new System.EventHandler(ButtonAdd_Click);
            // 
            // DeleteButton
            // 
            resources.ApplyResources(this.DeleteButton, "DeleteButton");
            this.DeleteButton.Name = "DeleteButton";
            this.DeleteButton.UseVisualStyleBackColor = true;
            this.DeleteButton.Click += new System.EventHandler(DeleteButton_Click);
            // 
            // SelectionPicker
            // 
            resources.ApplyResources(this.SelectionPicker, "SelectionPicker");
            this.SelectionPicker.BackColor = System.Drawing.Color.Transparent;
            this.SelectionPicker.Name = "SelectionPicker";
            this.SelectionPicker.ProcessGlobalSelectionChanges = false;
            this.SelectionPicker.StatusProvider = null;
            // 
            // SelectionCaption
            // 
            resources.ApplyResources(this.SelectionCaption, "SelectionCaption");
            this.SelectionCaption.BackColor = System.Drawing.Color.Transparent;
            this.SelectionCaption.Name = "SelectionCaption";
            // 
            // FromSelectionButton
            // 
            resources.ApplyResources(this.FromSelectionButton, "FromSelectionButton");
            this.FromSelectionButton.BackColor = System.Drawing.Color.Transparent;
            this.FromSelectionButton.Name = "FromSelectionButton";
            this.FromSelectionButton.TabStop = true;
            this.FromSelectionButton.UseVisualStyleBackColor = false;
            this.FromSelectionButton.CheckedChanged += new System.EventHandler(SourceButton_CheckedChanged);
            // 
            // FromSurfaceButton
            // 
            resources.ApplyResources(this.FromSurfaceButton, "FromSurfaceButton");
            this.FromSurfaceButton.BackColor = System.Drawing.Color.Transparent;
            this.FromSurfaceButton.Name = "FromSurfaceButton";
            this.FromSurfaceButton.TabStop = true;
            this.FromSurfaceButton.UseVisualStyleBackColor = false;
            this.FromSurfaceButton.CheckedChanged += new System.EventHandler(SourceButton_CheckedChanged);
            // 
            // StylePanel
            // 
            this.StylePanel.Controls.Add(this.SheetStyle);
            resources.ApplyResources(this.StylePanel, "StylePanel");
            this.StylePanel.Name = "StylePanel";
            // 
            // SheetStyle
            // 
            resources.ApplyResources(this.SheetStyle, "SheetStyle");
            this.SheetStyle.Name = "SheetStyle";
            // 
            // OptionsPanel
            // 
            this.OptionsPanel.Controls.Add(this.DevicePointFeatureStyle);
            this.OptionsPanel.Controls.Add(this.TianglePanel);
            this.OptionsPanel.Controls.Add(this.TriangleCaption);
            this.OptionsPanel.Controls.Add(this.SquareCB);
            this.OptionsPanel.Controls.Add(this.SymbolLayerPicker);
            this.OptionsPanel.Controls.Add(this.DrawCirclesCB);
            this.OptionsPanel.Controls.Add(this.CircleRadiusEdit);
            this.OptionsPanel.Controls.Add(this.WidthCaption);
            this.OptionsPanel.Controls.Add(this.FillSymbolsCB);
            this.OptionsPanel.Controls.Add(this.TriangleCB);
            resources.ApplyResources(this.OptionsPanel, "OptionsPanel");
            this.OptionsPanel.Name = "OptionsPanel";
            // 
            // DevicePointFeatureStyle
            // 
            resources.ApplyResources(this.DevicePointFeatureStyle, "DevicePointFeatureStyle");
            this.DevicePointFeatureStyle.Name = "DevicePointFeatureStyle";
            // 
            // TianglePanel
            // 
            resources.ApplyResources(this.TianglePanel, "TianglePanel");
            this.TianglePanel.BackColor = System.Drawing.Color.Transparent;
            this.TianglePanel.CursorStyle = Brimeto.Sdk.UI.CursorStyle.CrossHair;
            this.TianglePanel.Name = "TianglePanel";
            this.TianglePanel.ShowCircleCursor = false;
            this.TianglePanel.StatusProvider = null;
            this.TianglePanel.ValueChanged += new Brimeto.Sdk.UI.ValueChangedEventHandler(this.TianglePanel_ValueChanged);
            // 
            // TriangleCaption
            // 
            resources.ApplyResources(this.TriangleCaption, "TriangleCaption");
            this.TriangleCaption.BackColor = System.Drawing.Color.Transparent;
            this.TriangleCaption.Name = "TriangleCaption";
            // 
            // SquareCB
            // 
            resources.ApplyResources(this.SquareCB, "SquareCB");
            this.SquareCB.BackColor = System.Drawing.Color.Transparent;
            this.SquareCB.Name = "SquareCB";
            this.SquareCB.TabStop = true;
            this.SquareCB.UseVisualStyleBackColor = false;
            this.SquareCB.CheckedChanged += new System.EventHandler(this.ShapeCB_CheckedChanged);
            // 
            // SymbolLayerPicker
            // 
            resources.ApplyResources(this.SymbolLayerPicker, "SymbolLayerPicker");
            this.SymbolLayerPicker.BackColor = System.Drawing.Color.Transparent;
            this.SymbolLayerPicker.Name = "SymbolLayerPicker";
            this.SymbolLayerPicker.UseUndoMarkers = true;
            // 
            // DrawCirclesCB
            // 
            resources.ApplyResources(this.DrawCirclesCB, "DrawCirclesCB");
            this.DrawCirclesCB.BackColor = System.Drawing.Color.Transparent;
            this.DrawCirclesCB.Name = "DrawCirclesCB";
            this.DrawCirclesCB.UseVisualStyleBackColor = false;
            this.DrawCirclesCB.CheckedChanged += new System.EventHandler(this.DrawCirclesCB_CheckedChanged);
            // 
            // CircleRadiusEdit
            // 
            resources.ApplyResources(this.CircleRadiusEdit, "CircleRadiusEdit");
            this.CircleRadiusEdit.BackColor = System.Drawing.Color.Transparent;
            this.CircleRadiusEdit.CursorStyle = Brimeto.Sdk.UI.CursorStyle.CrossHair;
            this.CircleRadiusEdit.Name = "CircleRadiusEdit";
            this.CircleRadiusEdit.ShowCircleCursor = false;
            this.CircleRadiusEdit.StatusProvider = null;
            this.CircleRadiusEdit.ValueChanged += new Brimeto.Sdk.UI.ValueChangedEventHandler(this.CircleRadiusEdit_ValueChanged);
            // 
            // WidthCaption
            // 
            resources.ApplyResources(this.WidthCaption, "WidthCaption");
            this.WidthCaption.BackColor = System.Drawing.Color.Transparent;
            this.WidthCaption.Name = "WidthCaption";
            // 
            // FillSymbolsCB
            // 
            resources.ApplyResources(this.FillSymbolsCB, "FillSymbolsCB");
            this.FillSymbolsCB.BackColor = System.Drawing.Color.Transparent;
            this.FillSymbolsCB.Name = "FillSymbolsCB";
            this.FillSymbolsCB.UseVisualStyleBackColor = false;
            // 
            // TriangleCB
            // 
            resources.ApplyResources(this.TriangleCB, "TriangleCB");
            this.TriangleCB.BackColor = System.Drawing.Color.Transparent;
            this.TriangleCB.Name = "TriangleCB";
            this.TriangleCB.TabStop = true;
            this.TriangleCB.UseVisualStyleBackColor = false;
            this.TriangleCB.CheckedChanged += new System.EventHandler(this.ShapeCB_CheckedChanged);
            // 
            // DualListPanel
            // 
            this.DualListPanel.Controls.Add(this.HorizontalScaleEdit);
            this.DualListPanel.Controls.Add(this.VerticalScaleEdit);
            this.DualListPanel.Controls.Add(this.StationRangeRB);
            this.DualListPanel.Controls.Add(this.PointRangeRB);
            this.DualListPanel.Controls.Add(this.StartStationEdit);
            this.DualListPanel.Controls.Add(this.EndStationEdit);
            this.DualListPanel.Controls.Add(this.StartPointEdit);
            this.DualListPanel.Controls.Add(this.EndPointEdit);
            this.DualListPanel.Controls.Add(this.EveryEdit);
            this.DualListPanel.Controls.Add(this.SheetNameText);
            this.DualListPanel.Controls.Add(this.AlignmentPicker);
            this.DualListPanel.Controls.Add(this.HorizontalScaleCaption);
            this.DualListPanel.Controls.Add(this.VerticalScaleCaption);
            this.DualListPanel.Controls.Add(this.StationCaption);
            this.DualListPanel.Controls.Add(this.PointsCaption);
            this.DualListPanel.Controls.Add(this.EveryCaption);
            this.DualListPanel.Controls.Add(this.SheetNameCaption);
            this.DualListPanel.Controls.Add(this.AlignmentCaption);
            resources.ApplyResources(this.DualListPanel, "DualListPanel");
            this.DualListPanel.Name = "DualListPanel";
            // 
            // HorizontalScaleEdit
            // 
            this.HorizontalScaleEdit.AllowEmptyString = true;
            this.HorizontalScaleEdit.AlternateText = "";
            this.HorizontalScaleEdit.AlternateValue = double.NaN;
            resources.ApplyResources(this.HorizontalScaleEdit, "HorizontalScaleEdit");
            this.HorizontalScaleEdit.AppendUnits = false;
            this.HorizontalScaleEdit.InputMethod = Brimeto.Sdk.UI.InputMethod.DefaultDisplayUnits;
            this.HorizontalScaleEdit.MaxValue = double.NaN;
            this.HorizontalScaleEdit.MinValue = double.NaN;
            this.HorizontalScaleEdit.Name = "HorizontalScaleEdit";
            this.HorizontalScaleEdit.NumberOfDecimals = 2;
            this.HorizontalScaleEdit.ShowAlternateText = false;
            this.HorizontalScaleEdit.ShowTrailingZeros = false;
            this.HorizontalScaleEdit.StatusProvider = null;
            this.HorizontalScaleEdit.StatusWarningMessage = "";
            this.HorizontalScaleEdit.UseEqualToComparision = true;
            this.HorizontalScaleEdit.ValueChanged += new Brimeto.Sdk.UI.ValueChangedEventHandler(this.ScaleEdit_ValueChanged);
            // 
            // VerticalScaleEdit
            // 
            this.VerticalScaleEdit.AllowEmptyString = true;
            this.VerticalScaleEdit.AlternateText = "";
            this.VerticalScaleEdit.AlternateValue = double.NaN;
            resources.ApplyResources(this.VerticalScaleEdit, "VerticalScaleEdit");
            this.VerticalScaleEdit.AppendUnits = false;
            this.VerticalScaleEdit.InputMethod = Brimeto.Sdk.UI.InputMethod.DefaultDisplayUnits;
            this.VerticalScaleEdit.MaxValue = double.NaN;
            this.VerticalScaleEdit.MinValue = double.NaN;
            this.VerticalScaleEdit.Name = "VerticalScaleEdit";
            this.VerticalScaleEdit.NumberOfDecimals = 2;
            this.VerticalScaleEdit.ShowAlternateText = false;
            this.VerticalScaleEdit.ShowTrailingZeros = false;
            this.VerticalScaleEdit.StatusProvider = null;
            this.VerticalScaleEdit.StatusWarningMessage = "";
            this.VerticalScaleEdit.UseEqualToComparision = true;
            this.VerticalScaleEdit.ValueChanged += new Brimeto.Sdk.UI.ValueChangedEventHandler(this.ScaleEdit_ValueChanged);
            // 
            // StationRangeRB
            // 
            resources.ApplyResources(this.StationRangeRB, "StationRangeRB");
            this.StationRangeRB.BackColor = System.Drawing.Color.Transparent;
            this.StationRangeRB.Name = "StationRangeRB";
            this.StationRangeRB.TabStop = true;
            this.StationRangeRB.UseVisualStyleBackColor = false;
            this.StationRangeRB.CheckedChanged += new System.EventHandler(this.RangeRB_CheckedChanged);
            // 
            // PointRangeRB
            // 
            resources.ApplyResources(this.PointRangeRB, "PointRangeRB");
            this.PointRangeRB.BackColor = System.Drawing.Color.Transparent;
            this.PointRangeRB.Name = "PointRangeRB";
            this.PointRangeRB.TabStop = true;
            this.PointRangeRB.UseVisualStyleBackColor = false;
            this.PointRangeRB.CheckedChanged += new System.EventHandler(this.RangeRB_CheckedChanged);
            // 
            // StartStationEdit
            // 
            this.StartStationEdit.AllowEmptyString = true;
            this.StartStationEdit.AlternateText = "";
            this.StartStationEdit.AlternateValue = double.NaN;
            resources.ApplyResources(this.StartStationEdit, "StartStationEdit");
            this.StartStationEdit.AppendUnits = false;
            this.StartStationEdit.InputMethod = Brimeto.Sdk.UI.InputMethod.DefaultDisplayUnits;
            this.StartStationEdit.MaxValue = 9999999999999D;
            this.StartStationEdit.MinValue = double.NaN;
            this.StartStationEdit.Name = "StartStationEdit";
            this.StartStationEdit.NumberOfDecimals = 0;
            this.StartStationEdit.ShowAlternateText = false;
            this.StartStationEdit.ShowTrailingZeros = false;
            this.StartStationEdit.StatusProvider = null;
            this.StartStationEdit.StatusWarningMessage = "";
            this.StartStationEdit.UseEqualToComparision = true;
            this.StartStationEdit.ValueChanged += new Brimeto.Sdk.UI.ValueChangedEventHandler(this.StationEdit_ValueChanged);
            // 
            // EndStationEdit
            // 
            this.EndStationEdit.AllowEmptyString = true;
            this.EndStationEdit.AlternateText = "";
            this.EndStationEdit.AlternateValue = double.NaN;
            resources.ApplyResources(this.EndStationEdit, "EndStationEdit");
            this.EndStationEdit.AppendUnits = false;
            this.EndStationEdit.InputMethod = Brimeto.Sdk.UI.InputMethod.DefaultDisplayUnits;
            this.EndStationEdit.MaxValue = 9999999999999D;
            this.EndStationEdit.MinValue = double.NaN;
            this.EndStationEdit.Name = "EndStationEdit";
            this.EndStationEdit.NumberOfDecimals = 0;
            this.EndStationEdit.ShowAlternateText = false;
            this.EndStationEdit.ShowTrailingZeros = false;
            this.EndStationEdit.StatusProvider = null;
            this.EndStationEdit.StatusWarningMessage = "";
            this.EndStationEdit.UseEqualToComparision = true;
            this.EndStationEdit.ValueChanged += new Brimeto.Sdk.UI.ValueChangedEventHandler(this.StationEdit_ValueChanged);
            // 
            // StartPointEdit
            // 
            this.StartPointEdit.AllowedPickerTypes = null;
            resources.ApplyResources(this.StartPointEdit, "StartPointEdit");
            this.StartPointEdit.AngleCursorStyle = Brimeto.Sdk.UI.AngleStyle.Surveyor;
            this.StartPointEdit.AutoTabInGrid = false;
            this.StartPointEdit.BackColor = System.Drawing.Color.Transparent;
            this.StartPointEdit.ClientAreaText = "";
            this.StartPointEdit.CoordinateType = new Brimeto.Vce.Interfaces.Units.CoordinateType[1];
            this.StartPointEdit.DefaultPickerType = Brimeto.Vce.Graphics.PickerType.KeepCurrentPickerType;
            this.StartPointEdit.DisplayPointID = false;
            this.StartPointEdit.FormatProperty.SingleRevolutionMode = 2;
            this.StartPointEdit.KeyboardOnlyInput = false;
            this.StartPointEdit.Name = "StartPointEdit";
            this.StartPointEdit.RubberBoxCursorAngle = new double[] {
        0D,
        0D,
        0D};
            this.StartPointEdit.ShowElevationIf3D = false;
            this.StartPointEdit.StatusProvider = null;
            this.StartPointEdit.TabsNeeded = 1;
            this.StartPointEdit.UseVisualSnaps = true;
            this.StartPointEdit.ValueChanged += new Brimeto.Sdk.UI.ValueChangedEventHandler(this.StartPointEdit_ValueChanged);
            // 
            // EndPointEdit
            // 
            this.EndPointEdit.AllowedPickerTypes = null;
            resources.ApplyResources(this.EndPointEdit, "EndPointEdit");
            this.EndPointEdit.AngleCursorStyle = Brimeto.Sdk.UI.AngleStyle.Surveyor;
            this.EndPointEdit.AutoTabInGrid = false;
            this.EndPointEdit.BackColor = System.Drawing.Color.Transparent;
            this.EndPointEdit.ClientAreaText = "";
            this.EndPointEdit.CoordinateType = new Brimeto.Vce.Interfaces.Units.CoordinateType[1];
            this.EndPointEdit.DefaultPickerType = Brimeto.Vce.Graphics.PickerType.KeepCurrentPickerType;
            this.EndPointEdit.DisplayPointID = false;
            this.EndPointEdit.FormatProperty.SingleRevolutionMode = 2;
            this.EndPointEdit.KeyboardOnlyInput = false;
            this.EndPointEdit.Name = "EndPointEdit";
            this.EndPointEdit.RubberBoxCursorAngle = new double[] {
        0D,
        0D,
        0D};
            this.EndPointEdit.ShowElevationIf3D = false;
            this.EndPointEdit.StatusProvider = null;
            this.EndPointEdit.TabsNeeded = 1;
            this.EndPointEdit.UseVisualSnaps = true;
            this.EndPointEdit.ValueChanged += new Brimeto.Sdk.UI.ValueChangedEventHandler(this.EndPointEdit_ValueChanged);
            // 
            // EveryEdit
            // 
            this.EveryEdit.AllowEmptyString = true;
            this.EveryEdit.AlternateText = "";
            this.EveryEdit.AlternateValue = double.NaN;
            resources.ApplyResources(this.EveryEdit, "EveryEdit");
            this.EveryEdit.AppendUnits = false;
            this.EveryEdit.InputMethod = Brimeto.Sdk.UI.InputMethod.DefaultDisplayUnits;
            this.EveryEdit.MaxValue = double.NaN;
            this.EveryEdit.MinValue = double.NaN;
            this.EveryEdit.Name = "EveryEdit";
            this.EveryEdit.NumberOfDecimals = 0;
            this.EveryEdit.ShowAlternateText = false;
            this.EveryEdit.ShowTrailingZeros = false;
            this.EveryEdit.StatusProvider = null;
            this.EveryEdit.StatusWarningMessage = "";
            this.EveryEdit.UseEqualToComparision = true;
            this.EveryEdit.ValueChanged += new Brimeto.Sdk.UI.ValueChangedEventHandler(this.EveryEdit_ValueChanged);
            // 
            // SheetNameText
            // 
            resources.ApplyResources(this.SheetNameText, "SheetNameText");
            this.SheetNameText.Name = "SheetNameText";
            // 
            // AlignmentPicker
            // 
            this.AlignmentPicker.AllowNone = false;
            resources.ApplyResources(this.AlignmentPicker, "AlignmentPicker");
            this.AlignmentPicker.BackColor = System.Drawing.Color.Transparent;
            this.AlignmentPicker.GetEntities = null;
            this.AlignmentPicker.Name = "AlignmentPicker";
            this.AlignmentPicker.SelectOnAdd = true;
            this.AlignmentPicker.StatusProvider = null;
            this.AlignmentPicker.UseSelectionEngine = true;
            // 
            // HorizontalScaleCaption
            // 
            resources.ApplyResources(this.HorizontalScaleCaption, "HorizontalScaleCaption");
            this.HorizontalScaleCaption.BackColor = System.Drawing.Color.Transparent;
            this.HorizontalScaleCaption.Name = "HorizontalScaleCaption";
            // 
            // VerticalScaleCaption
            // 
            resources.ApplyResources(this.VerticalScaleCaption, "VerticalScaleCaption");
            this.VerticalScaleCaption.BackColor = System.Drawing.Color.Transparent;
            this.VerticalScaleCaption.Name = "VerticalScaleCaption";
            // 
            // StationCaption
            // 
            resources.ApplyResources(this.StationCaption, "StationCaption");
            this.StationCaption.BackColor = System.Drawing.Color.Transparent;
            this.StationCaption.Name = "StationCaption";
            // 
            // PointsCaption
            // 
            resources.ApplyResources(this.PointsCaption, "PointsCaption");
            this.PointsCaption.BackColor = System.Drawing.Color.Transparent;
            this.PointsCaption.Name = "PointsCaption";
            // 
            // EveryCaption
            // 
            resources.ApplyResources(this.EveryCaption, "EveryCaption");
            this.EveryCaption.BackColor = System.Drawing.Color.Transparent;
            this.EveryCaption.Name = "EveryCaption";
            // 
            // SheetNameCaption
            // 
            resources.ApplyResources(this.SheetNameCaption, "SheetNameCaption");
            this.SheetNameCaption.BackColor = System.Drawing.Color.Transparent;
            this.SheetNameCaption.Name = "SheetNameCaption";
            // 
            // AlignmentCaption
            // 
            resources.ApplyResources(this.AlignmentCaption, "AlignmentCaption");
            this.AlignmentCaption.BackColor = System.Drawing.Color.Transparent;
            this.AlignmentCaption.Name = "AlignmentCaption";
            // 
            // TextStylePanel
            // 
            this.TextStylePanel.Controls.Add(this.FilterStationCB);
            this.TextStylePanel.Controls.Add(this.FilterElevationCB);
            this.TextStylePanel.Controls.Add(this.FilterFrom);
            this.TextStylePanel.Controls.Add(this.FilterFromCaption);
            this.TextStylePanel.Controls.Add(this.ElevationFrom);
            this.TextStylePanel.Controls.Add(this.ElevationFromCaption);
            this.TextStylePanel.Controls.Add(this.FilterTo);
            this.TextStylePanel.Controls.Add(this.FilterToCaption);
            this.TextStylePanel.Controls.Add(this.ElevationTo);
            this.TextStylePanel.Controls.Add(this.ElevationToCaption);
            this.TextStylePanel.Controls.Add(this.TextStylePicker);
            this.TextStylePanel.Controls.Add(this.TextStyleCaption);
            this.TextStylePanel.Controls.Add(this.LayerCaption);
            this.TextStylePanel.Controls.Add(this.ActiveSurfaceLabel);
            this.TextStylePanel.Controls.Add(this.LayerPicker);
            this.TextStylePanel.Controls.Add(this.ImagesPath);
            this.TextStylePanel.Controls.Add(this.TriangleRB);
            this.TextStylePanel.Controls.Add(this.SquareRB);
            this.TextStylePanel.Controls.Add(this.VerticalTriangleRB);
            this.TextStylePanel.Controls.Add(this.roundConfigCB);
            this.TextStylePanel.Controls.Add(this.FigureTypeCaption);
            this.TextStylePanel.Controls.Add(this.CornerPropertiesCaption);
            this.TextStylePanel.Controls.Add(this.ImageFileCaption);
            this.TextStylePanel.Controls.Add(this.FigureLayerPicker);
            this.TextStylePanel.Controls.Add(this.FigureLayerCaption);
            this.TextStylePanel.Controls.Add(this.CornerLayerPicker);
            this.TextStylePanel.Controls.Add(this.CornerLayerCaption);
            this.TextStylePanel.Controls.Add(this.FigureTextStylePicker);
            this.TextStylePanel.Controls.Add(this.CornerTextStylePicker);
            this.TextStylePanel.Controls.Add(this.FigureTextStyleCaption);
            this.TextStylePanel.Controls.Add(this.CornerTextStyleCaption);
            resources.ApplyResources(this.TextStylePanel, "TextStylePanel");
            this.TextStylePanel.Name = "TextStylePanel";
            // 
            // FilterStationCB
            // 
            resources.ApplyResources(this.FilterStationCB, "FilterStationCB");
            this.FilterStationCB.BackColor = System.Drawing.Color.Transparent;
            this.FilterStationCB.Name = "FilterStationCB";
            this.FilterStationCB.UseVisualStyleBackColor = false;
            // 
            // FilterElevationCB
            // 
            resources.ApplyResources(this.FilterElevationCB, "FilterElevationCB");
            this.FilterElevationCB.BackColor = System.Drawing.Color.Transparent;
            this.FilterElevationCB.Name = "FilterElevationCB";
            this.FilterElevationCB.UseVisualStyleBackColor = false;
            // 
            // FilterFrom
            // 
            this.FilterFrom.AllowEmptyString = true;
            this.FilterFrom.AlternateText = "";
            this.FilterFrom.AlternateValue = double.NaN;
            resources.ApplyResources(this.FilterFrom, "FilterFrom");
            this.FilterFrom.AppendUnits = false;
            this.FilterFrom.InputMethod = Brimeto.Sdk.UI.InputMethod.DefaultDisplayUnits;
            this.FilterFrom.MaxValue = 9999999999999D;
            this.FilterFrom.MinValue = double.NaN;
            this.FilterFrom.Name = "FilterFrom";
            this.FilterFrom.NumberOfDecimals = 0;
            this.FilterFrom.ShowAlternateText = false;
            this.FilterFrom.ShowTrailingZeros = false;
            this.FilterFrom.StatusProvider = null;
            this.FilterFrom.StatusWarningMessage = "";
            this.FilterFrom.UseEqualToComparision = true;
            this.FilterFrom.ValueChanged += new Brimeto.Sdk.UI.ValueChangedEventHandler(this.Filter_ValueChanged);
            // 
            // FilterFromCaption
            // 
            resources.ApplyResources(this.FilterFromCaption, "FilterFromCaption");
            this.FilterFromCaption.BackColor = System.Drawing.Color.Transparent;
            this.FilterFromCaption.Name = "FilterFromCaption";
            // 
            // ElevationFrom
            // 
            this.ElevationFrom.AllowEmptyString = true;
            this.ElevationFrom.AlternateText = "";
            this.ElevationFrom.AlternateValue = double.NaN;
            resources.ApplyResources(this.ElevationFrom, "ElevationFrom");
            this.ElevationFrom.AppendUnits = false;
            this.ElevationFrom.InputMethod = Brimeto.Sdk.UI.InputMethod.DefaultDisplayUnits;
            this.ElevationFrom.MaxValue = 9999999999999D;
            this.ElevationFrom.MinValue = double.NaN;
            this.ElevationFrom.Name = "ElevationFrom";
            this.ElevationFrom.NumberOfDecimals = 2;
            this.ElevationFrom.ShowAlternateText = false;
            this.ElevationFrom.ShowTrailingZeros = false;
            this.ElevationFrom.StatusProvider = null;
            this.ElevationFrom.StatusWarningMessage = "";
            this.ElevationFrom.UseEqualToComparision = true;
            this.ElevationFrom.ValueChanged += new Brimeto.Sdk.UI.ValueChangedEventHandler(this.Elevation_ValueChanged);
            // 
            // ElevationFromCaption
            // 
            resources.ApplyResources(this.ElevationFromCaption, "ElevationFromCaption");
            this.ElevationFromCaption.BackColor = System.Drawing.Color.Transparent;
            this.ElevationFromCaption.Name = "ElevationFromCaption";
            // 
            // FilterTo
            // 
            this.FilterTo.AllowEmptyString = true;
            this.FilterTo.AlternateText = "";
            this.FilterTo.AlternateValue = double.NaN;
            resources.ApplyResources(this.FilterTo, "FilterTo");
            this.FilterTo.AppendUnits = false;
            this.FilterTo.InputMethod = Brimeto.Sdk.UI.InputMethod.DefaultDisplayUnits;
            this.FilterTo.MaxValue = 9999999999999D;
            this.FilterTo.MinValue = double.NaN;
            this.FilterTo.Name = "FilterTo";
            this.FilterTo.NumberOfDecimals = 0;
            this.FilterTo.ShowAlternateText = false;
            this.FilterTo.ShowTrailingZeros = false;
            this.FilterTo.StatusProvider = null;
            this.FilterTo.StatusWarningMessage = "";
            this.FilterTo.UseEqualToComparision = true;
            this.FilterTo.ValueChanged += new Brimeto.Sdk.UI.ValueChangedEventHandler(this.Filter_ValueChanged);
            // 
            // FilterToCaption
            // 
            resources.ApplyResources(this.FilterToCaption, "FilterToCaption");
            this.FilterToCaption.BackColor = System.Drawing.Color.Transparent;
            this.FilterToCaption.Name = "FilterToCaption";
            // 
            // ElevationTo
            // 
            this.ElevationTo.AllowEmptyString = true;
            this.ElevationTo.AlternateText = "";
            this.ElevationTo.AlternateValue = double.NaN;
            resources.ApplyResources(this.ElevationTo, "ElevationTo");
            this.ElevationTo.AppendUnits = false;
            this.ElevationTo.InputMethod = Brimeto.Sdk.UI.InputMethod.DefaultDisplayUnits;
            this.ElevationTo.MaxValue = 9999999999999D;
            this.ElevationTo.MinValue = double.NaN;
            this.ElevationTo.Name = "ElevationTo";
            this.ElevationTo.NumberOfDecimals = 2;
            this.ElevationTo.ShowAlternateText = false;
            this.ElevationTo.ShowTrailingZeros = false;
            this.ElevationTo.StatusProvider = null;
            this.ElevationTo.StatusWarningMessage = "";
            this.ElevationTo.UseEqualToComparision = true;
            this.ElevationTo.ValueChanged += new Brimeto.Sdk.UI.ValueChangedEventHandler(this.Elevation_ValueChanged);
            // 
            // ElevationToCaption
            // 
            resources.ApplyResources(this.ElevationToCaption, "ElevationToCaption");
            this.ElevationToCaption.BackColor = System.Drawing.Color.Transparent;
            this.ElevationToCaption.Name = "ElevationToCaption";
            // 
            // TextStylePicker
            // 
            this.TextStylePicker.AddCommandMarker = true;
            resources.ApplyResources(this.TextStylePicker, "TextStylePicker");
            this.TextStylePicker.BackColor = System.Drawing.Color.Transparent;
            this.TextStylePicker.Name = "TextStylePicker";
            // 
            // TextStyleCaption
            // 
            resources.ApplyResources(this.TextStyleCaption, "TextStyleCaption");
            this.TextStyleCaption.BackColor = System.Drawing.Color.Transparent;
            this.TextStyleCaption.Name = "TextStyleCaption";
            // 
            // LayerCaption
            // 
            resources.ApplyResources(this.LayerCaption, "LayerCaption");
            this.LayerCaption.BackColor = System.Drawing.Color.Transparent;
            this.LayerCaption.Name = "LayerCaption";
            // 
            // ActiveSurfaceLabel
            // 
            resources.ApplyResources(this.ActiveSurfaceLabel, "ActiveSurfaceLabel");
            this.ActiveSurfaceLabel.Name = "ActiveSurfaceLabel";
            // 
            // LayerPicker
            // 
            resources.ApplyResources(this.LayerPicker, "LayerPicker");
            this.LayerPicker.BackColor = System.Drawing.Color.Transparent;
            this.LayerPicker.Name = "LayerPicker";
            this.LayerPicker.UseUndoMarkers = true;
            // 
            // ImagesPath
            // 
            resources.ApplyResources(this.ImagesPath, "ImagesPath");
            this.ImagesPath.Name = "ImagesPath";
            this.ImagesPath.Leave += new System.EventHandler(this.ImagesPath_Leave);
            // 
            // TriangleRB
            // 
            resources.ApplyResources(this.TriangleRB, "TriangleRB");
            this.TriangleRB.BackColor = System.Drawing.Color.Transparent;
            this.TriangleRB.Name = "TriangleRB";
            this.TriangleRB.TabStop = true;
            this.TriangleRB.UseVisualStyleBackColor = false;
            this.TriangleRB.CheckedChanged += new System.EventHandler(this.TriangleRB_CheckedChanged);
            // 
            // SquareRB
            // 
            resources.ApplyResources(this.SquareRB, "SquareRB");
            this.SquareRB.BackColor = System.Drawing.Color.Transparent;
            this.SquareRB.Name = "SquareRB";
            this.SquareRB.TabStop = true;
            this.SquareRB.UseVisualStyleBackColor = false;
            this.SquareRB.CheckedChanged += new System.EventHandler(this.TriangleRB_CheckedChanged);
            // 
            // VerticalTriangleRB
            // 
            resources.ApplyResources(this.VerticalTriangleRB, "VerticalTriangleRB");
            this.VerticalTriangleRB.BackColor = System.Drawing.Color.Transparent;
            this.VerticalTriangleRB.Name = "VerticalTriangleRB";
            this.VerticalTriangleRB.TabStop = true;
            this.VerticalTriangleRB.UseVisualStyleBackColor = false;
            this.VerticalTriangleRB.CheckedChanged += new System.EventHandler(this.TriangleRB_CheckedChanged);
            // 
            // roundConfigCB
            // 
            resources.ApplyResources(this.roundConfigCB, "roundConfigCB");
            this.roundConfigCB.BackColor = System.Drawing.Color.Transparent;
            this.roundConfigCB.Name = "roundConfigCB";
            this.roundConfigCB.UseVisualStyleBackColor = false;
            this.roundConfigCB.CheckedChanged += new System.EventHandler(this.SquareRB_CheckedChanged);
            // 
            // FigureTypeCaption
            // 
            resources.ApplyResources(this.FigureTypeCaption, "FigureTypeCaption");
            this.FigureTypeCaption.BackColor = System.Drawing.Color.Transparent;
            this.FigureTypeCaption.Name = "FigureTypeCaption";
            // 
            // CornerPropertiesCaption
            // 
            resources.ApplyResources(this.CornerPropertiesCaption, "CornerPropertiesCaption");
            this.CornerPropertiesCaption.BackColor = System.Drawing.Color.Transparent;
            this.CornerPropertiesCaption.Name = "CornerPropertiesCaption";
            // 
            // ImageFileCaption
            // 
            resources.ApplyResources(this.ImageFileCaption, "ImageFileCaption");
            this.ImageFileCaption.BackColor = System.Drawing.Color.Transparent;
            this.ImageFileCaption.Name = "ImageFileCaption";
            // 
            // FigureLayerPicker
            // 
            resources.ApplyResources(this.FigureLayerPicker, "FigureLayerPicker");
            this.FigureLayerPicker.BackColor = System.Drawing.Color.Transparent;
            this.FigureLayerPicker.Name = "FigureLayerPicker";
            this.FigureLayerPicker.UseUndoMarkers = true;
            // 
            // FigureLayerCaption
            // 
            resources.ApplyResources(this.FigureLayerCaption, "FigureLayerCaption");
            this.FigureLayerCaption.BackColor = System.Drawing.Color.Transparent;
            this.FigureLayerCaption.Name = "FigureLayerCaption";
            // 
            // CornerLayerPicker
            // 
            resources.ApplyResources(this.CornerLayerPicker, "CornerLayerPicker");
            this.CornerLayerPicker.BackColor = System.Drawing.Color.Transparent;
            this.CornerLayerPicker.Name = "CornerLayerPicker";
            this.CornerLayerPicker.UseUndoMarkers = true;
            // 
            // CornerLayerCaption
            // 
            resources.ApplyResources(this.CornerLayerCaption, "CornerLayerCaption");
            this.CornerLayerCaption.BackColor = System.Drawing.Color.Transparent;
            this.CornerLayerCaption.Name = "CornerLayerCaption";
            // 
            // FigureTextStylePicker
            // 
            this.FigureTextStylePicker.AddCommandMarker = true;
            resources.ApplyResources(this.FigureTextStylePicker, "FigureTextStylePicker");
            this.FigureTextStylePicker.BackColor = System.Drawing.Color.Transparent;
            this.FigureTextStylePicker.Name = "FigureTextStylePicker";
            // 
            // CornerTextStylePicker
            // 
            this.CornerTextStylePicker.AddCommandMarker = true;
            resources.ApplyResources(this.CornerTextStylePicker, "CornerTextStylePicker");
            this.CornerTextStylePicker.BackColor = System.Drawing.Color.Transparent;
            this.CornerTextStylePicker.Name = "CornerTextStylePicker";
            // 
            // FigureTextStyleCaption
            // 
            resources.ApplyResources(this.FigureTextStyleCaption, "FigureTextStyleCaption");
            this.FigureTextStyleCaption.BackColor = System.Drawing.Color.Transparent;
            this.FigureTextStyleCaption.Name = "FigureTextStyleCaption";
            // 
            // CornerTextStyleCaption
            // 
            resources.ApplyResources(this.CornerTextStyleCaption, "CornerTextStyleCaption");
            this.CornerTextStyleCaption.BackColor = System.Drawing.Color.Transparent;
            this.CornerTextStyleCaption.Name = "CornerTextStyleCaption";
            // 
            // PlacementBar
            // 
            this.PlacementBar.AcceptsFocus = Infragistics.Win.DefaultableBoolean.False;
            this.PlacementBar.AnimationEnabled = false;
            this.PlacementBar.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            this.PlacementBar.Controls.Add(this.PlaceSheet);
            this.PlacementBar.Controls.Add(this.TextStylePanel);
            this.PlacementBar.Controls.Add(this.DualListPanel);
            this.PlacementBar.Controls.Add(this.OptionsPanel);
            this.PlacementBar.Controls.Add(this.StylePanel);
            resources.ApplyResources(this.PlacementBar, "PlacementBar");
            SheetPlaceGroup_Group.Container = this.PlaceSheet;
            SheetPlaceGroup_Group.Key = "Place";
            SheetPlaceGroup_Group.Settings.ContainerHeight = 99;
            SheetPlaceGroup_Group.Settings.HeaderVisible = Infragistics.Win.DefaultableBoolean.True;
            SheetPlaceGroup_Group.Settings.ShowExpansionIndicator = Infragistics.Win.DefaultableBoolean.True;
            SheetPlaceGroup_Group.Settings.Style = Infragistics.Win.UltraWinExplorerBar.GroupStyle.OutlookNavigationPane;
            resources.ApplyResources(SheetPlaceGroup_Group, "SheetPlaceGroup_Group");
            SheetPlaceGroup_Group.ForceApplyResources = "";
            SheetStyle_Group.Container = this.StylePanel;
            SheetStyle_Group.Key = "Style";
            SheetStyle_Group.Settings.ContainerHeight = 179;
            SheetStyle_Group.Settings.HeaderVisible = Infragistics.Win.DefaultableBoolean.True;
            SheetStyle_Group.Settings.ShowExpansionIndicator = Infragistics.Win.DefaultableBoolean.True;
            SheetStyle_Group.Settings.Style = Infragistics.Win.UltraWinExplorerBar.GroupStyle.OutlookNavigationPane;
            resources.ApplyResources(SheetStyle_Group, "SheetStyle_Group");
            SheetStyle_Group.ForceApplyResources = "";
            SheetFilter_Group.Container = this.OptionsPanel;
            SheetFilter_Group.Key = "Options";
            SheetFilter_Group.Settings.ContainerHeight = 55;
            SheetFilter_Group.Settings.HeaderVisible = Infragistics.Win.DefaultableBoolean.True;
            SheetFilter_Group.Settings.ShowExpansionIndicator = Infragistics.Win.DefaultableBoolean.True;
            SheetFilter_Group.Settings.Style = Infragistics.Win.UltraWinExplorerBar.GroupStyle.OutlookNavigationPane;
            resources.ApplyResources(SheetFilter_Group, "SheetFilter_Group");
            SheetFilter_Group.ForceApplyResources = "";
            PlacementBar_Group.Container = this.DualListPanel;
            PlacementBar_Group.Key = "Properties";
            PlacementBar_Group.Settings.ContainerHeight = 83;
            PlacementBar_Group.Settings.ShowExpansionIndicator = Infragistics.Win.DefaultableBoolean.True;
            PlacementBar_Group.Settings.Style = Infragistics.Win.UltraWinExplorerBar.GroupStyle.OutlookNavigationPane;
            resources.ApplyResources(PlacementBar_Group, "PlacementBar_Group");
            PlacementBar_Group.ForceApplyResources = "";
            TextStyleGroup.Container = this.TextStylePanel;
            TextStyleGroup.Expanded = false;
            TextStyleGroup.Key = "TextStyle";
            TextStyleGroup.Settings.ContainerHeight = 83;
            TextStyleGroup.Settings.ShowExpansionIndicator = Infragistics.Win.DefaultableBoolean.True;
            TextStyleGroup.Settings.Style = Infragistics.Win.UltraWinExplorerBar.GroupStyle.OutlookNavigationPane;
            resources.ApplyResources(TextStyleGroup, "TextStyleGroup");
            TextStyleGroup.ForceApplyResources = "";
            this.PlacementBar.Groups.AddRange(new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup[] {
            SheetPlaceGroup_Group,
            SheetStyle_Group,
            SheetFilter_Group,
            PlacementBar_Group,
            TextStyleGroup});
            this.PlacementBar.GroupSettings.ItemAreaInnerMargins.Bottom = 0;
            this.PlacementBar.GroupSettings.ItemAreaInnerMargins.Left = 0;
            this.PlacementBar.GroupSettings.ItemAreaInnerMargins.Right = 0;
            this.PlacementBar.GroupSettings.ItemAreaInnerMargins.Top = 0;
            this.PlacementBar.GroupSettings.ItemAreaOuterMargins.Bottom = 0;
            this.PlacementBar.GroupSettings.ItemAreaOuterMargins.Left = 0;
            this.PlacementBar.GroupSettings.ItemAreaOuterMargins.Right = 0;
            this.PlacementBar.GroupSettings.ItemAreaOuterMargins.Top = 0;
            this.PlacementBar.GroupSpacing = 4;
            this.PlacementBar.Margins.Bottom = 4;
            this.PlacementBar.Margins.Left = 4;
            this.PlacementBar.Margins.Right = 4;
            this.PlacementBar.Margins.Top = 4;
            this.PlacementBar.Name = "PlacementBar";
            this.PlacementBar.SettingsKey = "CreateSurfaceCrossSectionSheets";
            this.PlacementBar.ShowDefaultContextMenu = false;
            this.PlacementBar.TabStop = false;
            this.PlacementBar.UseLargeGroupHeaderImages = Infragistics.Win.DefaultableBoolean.False;
            this.PlacementBar.GroupCollapsing += new Infragistics.Win.UltraWinExplorerBar.GroupCollapsingEventHandler(PlacementBar_GroupCollapsing);
            // 
            // CreateSurfaceCrossSectionSheetsCmdUI
            // 
            this.AcceptButton = Ok;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = Cancel;
            this.Controls.Add(this.PlacementBar);
            this.Name = "CreateSurfaceCrossSectionSheetsCmdUI";
            this.Controls.SetChildIndex(ButtonPanel, 0);
            this.Controls.SetChildIndex(this.PlacementBar, 0);
            ButtonPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.SheetGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PlacementBar)).EndInit();
            this.PlacementBar.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private System.ComponentModel.IContainer components;
        private Brimeto.Vce.UI.Controls.StatusProvider StatusProvider;
        internal Infragistics.Win.UltraWinExplorerBar.UltraExplorerBar PlacementBar;
        internal Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarContainerControl PlaceSheet;
        internal System.Windows.Forms.DataGridView SheetGrid;
        internal System.Windows.Forms.DataGridViewTextBoxColumn DataGridViewTextBoxColumn1;
        internal System.Windows.Forms.DataGridViewImageColumn DataGridViewImageColumn1;
        internal System.Windows.Forms.Button ButtonDown;
        internal System.Windows.Forms.Button ButtonUp;
        internal System.Windows.Forms.Button ButtonAdd;
        internal System.Windows.Forms.Button DeleteButton;
        internal Brimeto.Vce.UI.Controls.MemberSelection SelectionPicker;
        internal System.Windows.Forms.Label SelectionCaption;
        internal System.Windows.Forms.RadioButton FromSelectionButton;
        internal System.Windows.Forms.RadioButton FromSurfaceButton;
        internal Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarContainerControl StylePanel;
        internal GridEntityAndLayer SheetStyle;
        internal Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarContainerControl OptionsPanel;
        internal GridEntityAndLayer DevicePointFeatureStyle;
        internal Brimeto.Vce.UI.Controls.DistanceEdit TianglePanel;
        internal System.Windows.Forms.Label TriangleCaption;
        internal System.Windows.Forms.RadioButton SquareCB;
        internal Brimeto.Vce.UI.Controls.Layer SymbolLayerPicker;
        internal System.Windows.Forms.CheckBox DrawCirclesCB;
        internal Brimeto.Vce.UI.Controls.DistanceEdit CircleRadiusEdit;
        internal System.Windows.Forms.Label WidthCaption;
        internal System.Windows.Forms.CheckBox FillSymbolsCB;
        internal System.Windows.Forms.RadioButton TriangleCB;
        internal Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarContainerControl DualListPanel;
        internal Brimeto.Vce.UI.Controls.NumericEdit HorizontalScaleEdit;
        internal Brimeto.Vce.UI.Controls.NumericEdit VerticalScaleEdit;
        internal System.Windows.Forms.RadioButton StationRangeRB;
        internal System.Windows.Forms.RadioButton PointRangeRB;
        internal Brimeto.Vce.UI.Controls.NumericEdit StartStationEdit;
        internal Brimeto.Vce.UI.Controls.NumericEdit EndStationEdit;
        internal Brimeto.Vce.UI.Controls.CoordinateEdit StartPointEdit;
        internal Brimeto.Vce.UI.Controls.CoordinateEdit EndPointEdit;
        internal Brimeto.Vce.UI.Controls.NumericEdit EveryEdit;
        internal System.Windows.Forms.TextBox SheetNameText;
        internal Brimeto.Vce.UI.Controls.ComboBoxEntityPicker AlignmentPicker;
        internal System.Windows.Forms.Label HorizontalScaleCaption;
        internal System.Windows.Forms.Label VerticalScaleCaption;
        internal System.Windows.Forms.Label StationCaption;
        internal System.Windows.Forms.Label PointsCaption;
        internal System.Windows.Forms.Label EveryCaption;
        internal System.Windows.Forms.Label SheetNameCaption;
        internal System.Windows.Forms.Label AlignmentCaption;
        internal Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarContainerControl TextStylePanel;
        internal System.Windows.Forms.CheckBox FilterStationCB;
        internal System.Windows.Forms.CheckBox FilterElevationCB;
        internal Brimeto.Vce.UI.Controls.NumericEdit FilterFrom;
        internal System.Windows.Forms.Label FilterFromCaption;
        internal Brimeto.Vce.UI.Controls.NumericEdit ElevationFrom;
        internal System.Windows.Forms.Label ElevationFromCaption;
        internal Brimeto.Vce.UI.Controls.NumericEdit FilterTo;
        internal System.Windows.Forms.Label FilterToCaption;
        internal Brimeto.Vce.UI.Controls.NumericEdit ElevationTo;
        internal System.Windows.Forms.Label ElevationToCaption;
        internal Brimeto.Vce.UI.Controls.TextStyle TextStylePicker;
        internal System.Windows.Forms.Label TextStyleCaption;
        internal System.Windows.Forms.Label LayerCaption;
        internal System.Windows.Forms.TextBox ActiveSurfaceLabel;
        internal Brimeto.Vce.UI.Controls.Layer LayerPicker;
        internal System.Windows.Forms.TextBox ImagesPath;
        internal System.Windows.Forms.RadioButton TriangleRB;
        internal System.Windows.Forms.RadioButton SquareRB;
        internal System.Windows.Forms.RadioButton VerticalTriangleRB;
        internal System.Windows.Forms.CheckBox roundConfigCB;
        internal System.Windows.Forms.Label FigureTypeCaption;
        internal System.Windows.Forms.Label CornerPropertiesCaption;
        internal System.Windows.Forms.Label ImageFileCaption;
        internal Brimeto.Vce.UI.Controls.Layer FigureLayerPicker;
        internal System.Windows.Forms.Label FigureLayerCaption;
        internal Brimeto.Vce.UI.Controls.Layer CornerLayerPicker;
        internal System.Windows.Forms.Label CornerLayerCaption;
        internal Brimeto.Vce.UI.Controls.TextStyle FigureTextStylePicker;
        internal Brimeto.Vce.UI.Controls.TextStyle CornerTextStylePicker;
        internal System.Windows.Forms.Label FigureTextStyleCaption;
        internal System.Windows.Forms.Label CornerTextStyleCaption;
    }
}
