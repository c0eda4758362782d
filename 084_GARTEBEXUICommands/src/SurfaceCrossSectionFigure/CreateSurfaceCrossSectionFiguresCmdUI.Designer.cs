namespace GARTEBEX.UI.Commands.SurfaceCrossSectionFigure
{
    public partial class CreateSurfaceCrossSectionFiguresCmdUI : Brimeto.Vce.UI.BaseCommands.CommandUI
    {
        private System.ComponentModel.IContainer components;

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CreateSurfaceCrossSectionFiguresCmdUI));
            Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup SelectAlignmentGroup = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup();
            Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup ReferencePointGroup = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup();
            Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup OriginGroup = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup();
            Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup KnownCoordinateGroup = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup();
            Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup OptionsGroup = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup();
            this.SelectAlignmentGroupContainer = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarContainerControl();
            this.RPCoordEditCL = new Brimeto.Vce.UI.Controls.CoordinateEdit();
            this.OCCoordEditCL = new Brimeto.Vce.UI.Controls.CoordinateEdit();
            this.lblOCRP = new System.Windows.Forms.Label();
            this.lblOCKC = new System.Windows.Forms.Label();
            this.cmbOPCL = new Brimeto.Vce.UI.Controls.SelectEntity();
            this.OPCL = new Brimeto.Vce.UI.Controls.SelectEntity();
            this.OPButton = new System.Windows.Forms.RadioButton();
            this.OCButton = new System.Windows.Forms.RadioButton();
            this.RPButton = new System.Windows.Forms.RadioButton();
            this.ReferencePointGroupContainer = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarContainerControl();
            this.RPLayer = new GridEntityAndLayer();
            this.OriginGroupContainer = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarContainerControl();
            this.ROPLayer = new GridEntityAndLayer();
            this.ROPELementElevation = new Brimeto.Vce.UI.Controls.DistanceEdit();
            this.OPLabel = new System.Windows.Forms.Label();
            this.AssignROPCoordinatesrad = new System.Windows.Forms.RadioButton();
            this.textStyle1 = new Brimeto.Vce.UI.Controls.Layer();
            this.AssignROPCoordinatescb = new System.Windows.Forms.CheckBox();
            this.RPElementElevation = new Brimeto.Vce.UI.Controls.DistanceEdit();
            this.ROPELevLabel = new System.Windows.Forms.Label();
            this.AssignRPCoordinatescb = new System.Windows.Forms.CheckBox();
            this.AssignRPCoordinatesrad = new System.Windows.Forms.RadioButton();
            this.KnownCoordinateGroupContainer = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarContainerControl();
            this.txtBoxKnownCoord = new Brimeto.Vce.UI.Controls.CoordinateEdit();
            this.txtBoxKCHorizontalDistance = new Brimeto.Vce.UI.Controls.NumericEdit();
            this.txtBoxKCElevation = new Brimeto.Vce.UI.Controls.NumericEdit();
            this.OCLabel = new System.Windows.Forms.Label();
            this.Dhd = new System.Windows.Forms.Label();
            this.Astationing = new System.Windows.Forms.Label();
            this.OptionsGroupContainer = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarContainerControl();
            this.chkboxCreateFiguresRPPerEvent = new System.Windows.Forms.CheckBox();
            this.numBoxByElement = new Brimeto.Vce.UI.Controls.NumericEdit();
            this.lblbyElement = new System.Windows.Forms.Label();
            this.numBoxByDistance = new Brimeto.Vce.UI.Controls.NumericEdit();
            this.lblbyDist = new System.Windows.Forms.Label();
            this.numBoxByStation = new Brimeto.Vce.UI.Controls.NumericEdit();
            this.lblbyStas = new System.Windows.Forms.Label();
            this.txtBoxMinimumDistanceBtwnRPs = new Brimeto.Vce.UI.Controls.NumericEdit();
            this.txtBoxMinDistancebtwLines = new System.Windows.Forms.Label();
            this.ReferencePointLayer = new Brimeto.Vce.UI.Controls.Layer();
            this.ReferencePointLayerLabel = new System.Windows.Forms.Label();
            this.KnownCoordTextLayer = new Brimeto.Vce.UI.Controls.Layer();
            this.KnownCoordTextLayerLabel = new System.Windows.Forms.Label();
            this.ReferencePointTextStyle = new Brimeto.Vce.UI.Controls.TextStyle();
            this.KnownCoordTextStyle = new Brimeto.Vce.UI.Controls.TextStyle();
            this.ReferencePointTextStyleLabel = new System.Windows.Forms.Label();
            this.KnownCoordTextStyleLabel = new System.Windows.Forms.Label();
            this.GenerateFiguresAtRP = new System.Windows.Forms.CheckBox();
            this.RPName = new System.Windows.Forms.TextBox();
            this.ReferencePointNameTextStyle = new Brimeto.Vce.UI.Controls.TextStyle();
            this.ReferencePointNameLayer = new Brimeto.Vce.UI.Controls.Layer();
            this.txtRPName = new System.Windows.Forms.TextBox();
            this.SizeFiguresByConstantRBtn = new System.Windows.Forms.RadioButton();
            this.SizeFiguresByPercentageRBtn = new System.Windows.Forms.RadioButton();
            this.SizeFiguresByDistanceRBtn = new System.Windows.Forms.RadioButton();
            this.GenerateFiguresAtRPLabel = new System.Windows.Forms.Label();
            this.PlaceTextAtRPLabel = new System.Windows.Forms.Label();
            this.FigureOrientationCLabel = new System.Windows.Forms.Label();
            this.FigureSizeDistLabel = new System.Windows.Forms.Label();
            this.FigureSizingByLabel = new System.Windows.Forms.Label();
            this.statusProvider = new Brimeto.Vce.UI.Controls.StatusProvider(this.components);
            this.ExplorerBar = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBar();

            this.ButtonPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ExplorerBar)).BeginInit();
            this.ExplorerBar.SuspendLayout();
            this.SuspendLayout();

            // 
            // ButtonPanel
            // 
            resources.ApplyResources(this.ButtonPanel, "ButtonPanel");

            // 
            // Cancel
            // 
            resources.ApplyResources(this.Cancel, "Cancel");
            this.Cancel.Click += new System.EventHandler(this.Cancel_Click);

            // 
            // OK
            // 
            resources.ApplyResources(this.Ok, "Ok");
            this.Ok.Click += new System.EventHandler(this.OK_Click);

            // 
            // SelectAlignmentGroupContainer
            // 
            this.SelectAlignmentGroupContainer.Controls.Add(this.RPCoordEditCL);
            this.SelectAlignmentGroupContainer.Controls.Add(this.OCCoordEditCL);
            this.SelectAlignmentGroupContainer.Controls.Add(this.lblOCRP);
            this.SelectAlignmentGroupContainer.Controls.Add(this.lblOCKC);
            this.SelectAlignmentGroupContainer.Controls.Add(this.cmbOPCL);
            this.SelectAlignmentGroupContainer.Controls.Add(this.OPCL);
            this.SelectAlignmentGroupContainer.Controls.Add(this.OPButton);
            this.SelectAlignmentGroupContainer.Controls.Add(this.OCButton);
            this.SelectAlignmentGroupContainer.Controls.Add(this.RPButton);
            resources.ApplyResources(this.SelectAlignmentGroupContainer, "SelectAlignmentGroupContainer");
            this.SelectAlignmentGroupContainer.Name = "SelectAlignmentGroupContainer";

            // 
            // RPCoordEditCL
            // 
            this.RPCoordEditCL.AllowedPickerTypes = null;
            resources.ApplyResources(this.RPCoordEditCL, "RPCoordEditCL");
            this.RPCoordEditCL.AngleCursorStyle = Brimeto.Sdk.UI.AngleStyle.RubberBox;
            this.RPCoordEditCL.AutoTabInGrid = false;
            this.RPCoordEditCL.BackColor = System.Drawing.Color.Transparent;
            this.RPCoordEditCL.ClientAreaText = "";
            this.RPCoordEditCL.CoordinateType = new Brimeto.Vce.Interfaces.Units.CoordinateType[1];
            this.RPCoordEditCL.DefaultPickerType = Brimeto.Vce.Graphics.PickerType.Resource;
            this.RPCoordEditCL.DisplayPointID = false;
            this.RPCoordEditCL.FormatProperty.SingleRevolutionMode = 2;
            this.RPCoordEditCL.KeyboardOnlyInput = false;
            this.RPCoordEditCL.Name = "RPCoordEditCL";
            this.RPCoordEditCL.RubberBoxCursorAngle = 315;
            this.RPCoordEditCL.ShowElevationIf3D = false;
            this.RPCoordEditCL.StatusProvider = null;
            this.RPCoordEditCL.TabsNeeded = 1;
            this.RPCoordEditCL.UseVisualSnaps = true;
            this.RPCoordEditCL.ValueChanged += new Brimeto.Sdk.UI.ValueChangedEventHandler(this.RefPointCoordinatesCL_ValueChanged);

            // 
            // OCCoordEditCL
            // 
            this.OCCoordEditCL.AllowedPickerTypes = null;
            resources.ApplyResources(this.OCCoordEditCL, "OCCoordEditCL");
            this.OCCoordEditCL.AngleCursorStyle = Brimeto.Sdk.UI.AngleStyle.RubberBox;
            this.OCCoordEditCL.AutoTabInGrid = false;
            this.OCCoordEditCL.BackColor = System.Drawing.Color.Transparent;
            this.OCCoordEditCL.ClientAreaText = "";
            this.OCCoordEditCL.CoordinateType = new Brimeto.Vce.Interfaces.Units.CoordinateType[1];
            this.OCCoordEditCL.DefaultPickerType = Brimeto.Vce.Graphics.PickerType.Resource;
            this.OCCoordEditCL.DisplayPointID = false;
            this.OCCoordEditCL.FormatProperty.SingleRevolutionMode = 2;
            this.OCCoordEditCL.KeyboardOnlyInput = false;
            this.OCCoordEditCL.Name = "OCCoordEditCL";
            this.OCCoordEditCL.RubberBoxCursorAngle = 315;
            this.OCCoordEditCL.ShowElevationIf3D = false;
            this.OCCoordEditCL.StatusProvider = null;
            this.OCCoordEditCL.TabsNeeded = 1;
            this.OCCoordEditCL.UseVisualSnaps = true;
            this.OCCoordEditCL.ValueChanged += new Brimeto.Sdk.UI.ValueChangedEventHandler(this.OriginCoordinatesCL_ValueChanged);

            // 
            // lblOCRP
            // 
            resources.ApplyResources(this.lblOCRP, "lblOCRP");
            this.lblOCRP.BackColor = System.Drawing.Color.Transparent;
            this.lblOCRP.Name = "lblOCRP";

            // 
            // lblOCKC
            // 
            resources.ApplyResources(this.lblOCKC, "lblOCKC");
            this.lblOCKC.BackColor = System.Drawing.Color.Transparent;
            this.lblOCKC.Name = "lblOCKC";

            // 
            // cmbOPCL
            // 
            resources.ApplyResources(this.cmbOPCL, "cmbOPCL");
            this.cmbOPCL.AutoSelect = false;
            this.cmbOPCL.AutoTabInGrid = false;
            this.cmbOPCL.BackColor = System.Drawing.Color.Transparent;
            this.cmbOPCL.BackColorTextBox = System.Drawing.SystemColors.Window;
            this.cmbOPCL.CursorStyle = Brimeto.Sdk.UI.CursorStyle.SelectEntity;
            this.cmbOPCL.IncludeTypeDescription = true;
            this.cmbOPCL.Name = "cmbOPCL";
            this.cmbOPCL.ReadOnly = true;
            this.cmbOPCL.StatusProvider = null;
            this.cmbOPCL.TabsNeeded = 0;
            this.cmbOPCL.ValueChanged += new Brimeto.Sdk.UI.ValueChangedEventHandler(this.cmbOPCL_ValueChanged);

            // 
            // OPCL
            // 
            resources.ApplyResources(this.OPCL, "OPCL");
            this.OPCL.AutoSelect = false;
            this.OPCL.AutoTabInGrid = false;
            this.OPCL.BackColor = System.Drawing.Color.Transparent;
            this.OPCL.BackColorTextBox = System.Drawing.SystemColors.Window;
            this.OPCL.CursorStyle = Brimeto.Sdk.UI.CursorStyle.SelectEntity;
            this.OPCL.IncludeTypeDescription = true;
            this.OPCL.Name = "OPCL";
            this.OPCL.ReadOnly = true;
            this.OPCL.StatusProvider = null;
            this.OPCL.TabsNeeded = 0;
            this.OPCL.ValueChanged += new Brimeto.Sdk.UI.ValueChangedEventHandler(this.OriginPointCL_ValueChanged);

            // 
            // OPButton
            // 
            resources.ApplyResources(this.OPButton, "OPButton");
            this.OPButton.BackColor = System.Drawing.Color.Transparent;
            this.OPButton.Name = "OPButton";
            this.OPButton.TabStop = true;
            this.OPButton.UseVisualStyleBackColor = false;
            this.OPButton.CheckedChanged += new System.EventHandler(this.OPRadBtn_CheckedChanged);

            // 
            // OCButton
            // 
            resources.ApplyResources(this.OCButton, "OCButton");
            this.OCButton.BackColor = System.Drawing.Color.Transparent;
            this.OCButton.Name = "OCButton";
            this.OCButton.TabStop = true;
            this.OCButton.UseVisualStyleBackColor = false;
            this.OCButton.CheckedChanged += new System.EventHandler(this.OPRadBtn_CheckedChanged);

            // 
            // RPButton
            // 
            resources.ApplyResources(this.RPButton, "RPButton");
            this.RPButton.BackColor = System.Drawing.Color.Transparent;
            this.RPButton.Name = "RPButton";
            this.RPButton.TabStop = true;
            this.RPButton.UseVisualStyleBackColor = false;
            this.RPButton.CheckedChanged += new System.EventHandler(this.OPRadBtn_CheckedChanged);

            // 
            // ReferencePointGroupContainer
            // 
            this.ReferencePointGroupContainer.Controls.Add(this.RPLayer);
            resources.ApplyResources(this.ReferencePointGroupContainer, "ReferencePointGroupContainer");
            this.ReferencePointGroupContainer.Name = "ReferencePointGroupContainer";

            // 
            // RPLayer
            // 
            resources.ApplyResources(this.RPLayer, "RPLayer");
            this.RPLayer.Name = "RPLayer";

            // 
            // OriginGroupContainer
            // 
            this.OriginGroupContainer.Controls.Add(this.ROPLayer);
            this.OriginGroupContainer.Controls.Add(this.ROPELementElevation);
            this.OriginGroupContainer.Controls.Add(this.OPLabel);
            this.OriginGroupContainer.Controls.Add(this.AssignROPCoordinatesrad);
            this.OriginGroupContainer.Controls.Add(this.textStyle1);
            this.OriginGroupContainer.Controls.Add(this.AssignROPCoordinatescb);
            this.OriginGroupContainer.Controls.Add(this.RPElementElevation);
            this.OriginGroupContainer.Controls.Add(this.ROPELevLabel);
            this.OriginGroupContainer.Controls.Add(this.AssignRPCoordinatescb);
            this.OriginGroupContainer.Controls.Add(this.AssignRPCoordinatesrad);
            resources.ApplyResources(this.OriginGroupContainer, "OriginGroupContainer");
            this.OriginGroupContainer.Name = "OriginGroupContainer";

            // 
            // ROPLayer
            // 
            resources.ApplyResources(this.ROPLayer, "ROPLayer");
            this.ROPLayer.Name = "ROPLayer";

            // 
            // ROPELementElevation
            // 
            resources.ApplyResources(this.ROPELementElevation, "ROPELementElevation");
            this.ROPELementElevation.BackColor = System.Drawing.Color.Transparent;
            this.ROPELementElevation.CursorStyle = Brimeto.Sdk.UI.CursorStyle.KeyboardOnly;
            this.ROPELementElevation.Name = "ROPELementElevation";
            this.ROPELementElevation.ShowCircleCursor = false;
            this.ROPELementElevation.StatusProvider = null;
            this.ROPELementElevation.ValueChanged += new Brimeto.Sdk.UI.ValueChangedEventHandler(this.ROPELementElevation_ValueChanged);

            // 
            // OPLabel
            // 
            resources.ApplyResources(this.OPLabel, "OPLabel");
            this.OPLabel.BackColor = System.Drawing.Color.Transparent;
            this.OPLabel.Name = "OPLabel";

            // 
            // AssignROPCoordinatesrad
            // 
            resources.ApplyResources(this.AssignROPCoordinatesrad, "AssignROPCoordinatesrad");
            this.AssignROPCoordinatesrad.BackColor = System.Drawing.Color.Transparent;
            this.AssignROPCoordinatesrad.Name = "AssignROPCoordinatesrad";
            this.AssignROPCoordinatesrad.TabStop = true;
            this.AssignROPCoordinatesrad.UseVisualStyleBackColor = false;
            this.AssignROPCoordinatesrad.CheckedChanged += new System.EventHandler(this.OriginPoint_CheckedChanged);

            // 
            // textStyle1
            // 
            resources.ApplyResources(this.textStyle1, "textStyle1");
            this.textStyle1.BackColor = System.Drawing.Color.Transparent;
            this.textStyle1.Name = "textStyle1";
            this.textStyle1.UseUndoMarkers = true;

            // 
            // AssignROPCoordinatescb
            // 
            resources.ApplyResources(this.AssignROPCoordinatescb, "AssignROPCoordinatescb");
            this.AssignROPCoordinatescb.BackColor = System.Drawing.Color.Transparent;
            this.AssignROPCoordinatescb.Name = "AssignROPCoordinatescb";
            this.AssignROPCoordinatescb.UseVisualStyleBackColor = false;
            this.AssignROPCoordinatescb.CheckedChanged += new System.EventHandler(this.AssignROPCoordinatescb_CheckedChanged);

            // 
            // RPElementElevation
            // 
            resources.ApplyResources(this.RPElementElevation, "RPElementElevation");
            this.RPElementElevation.BackColor = System.Drawing.Color.Transparent;
            this.RPElementElevation.CursorStyle = Brimeto.Sdk.UI.CursorStyle.KeyboardOnly;
            this.RPElementElevation.Name = "RPElementElevation";
            this.RPElementElevation.ShowCircleCursor = false;
            this.RPElementElevation.StatusProvider = null;
            this.RPElementElevation.ValueChanged += new Brimeto.Sdk.UI.ValueChangedEventHandler(this.RPElementElevation_ValueChanged);

            // 
            // ROPELevLabel
            // 
            resources.ApplyResources(this.ROPELevLabel, "ROPELevLabel");
            this.ROPELevLabel.BackColor = System.Drawing.Color.Transparent;
            this.ROPELevLabel.Name = "ROPELevLabel";

            // 
            // AssignRPCoordinatescb
            // 
            resources.ApplyResources(this.AssignRPCoordinatescb, "AssignRPCoordinatescb");
            this.AssignRPCoordinatescb.BackColor = System.Drawing.Color.Transparent;
            this.AssignRPCoordinatescb.Name = "AssignRPCoordinatescb";
            this.AssignRPCoordinatescb.UseVisualStyleBackColor = false;

            // 
            // AssignRPCoordinatesrad
            // 
            resources.ApplyResources(this.AssignRPCoordinatesrad, "AssignRPCoordinatesrad");
            this.AssignRPCoordinatesrad.BackColor = System.Drawing.Color.Transparent;
            this.AssignRPCoordinatesrad.Name = "AssignRPCoordinatesrad";
            this.AssignRPCoordinatesrad.TabStop = true;
            this.AssignRPCoordinatesrad.UseVisualStyleBackColor = false;
            this.AssignRPCoordinatesrad.CheckedChanged += new System.EventHandler(this.OriginPoint_CheckedChanged);

            // 
            // KnownCoordinateGroupContainer
            // 
            this.KnownCoordinateGroupContainer.Controls.Add(this.txtBoxKnownCoord);
            this.KnownCoordinateGroupContainer.Controls.Add(this.txtBoxKCHorizontalDistance);
            this.KnownCoordinateGroupContainer.Controls.Add(this.txtBoxKCElevation);
            this.KnownCoordinateGroupContainer.Controls.Add(this.OCLabel);
            this.KnownCoordinateGroupContainer.Controls.Add(this.Dhd);
            this.KnownCoordinateGroupContainer.Controls.Add(this.Astationing);
            resources.ApplyResources(this.KnownCoordinateGroupContainer, "KnownCoordinateGroupContainer");
            this.KnownCoordinateGroupContainer.Name = "KnownCoordinateGroupContainer";

            // 
            // txtBoxKnownCoord
            // 
            this.txtBoxKnownCoord.AllowedPickerTypes = null;
            resources.ApplyResources(this.txtBoxKnownCoord, "txtBoxKnownCoord");
            this.txtBoxKnownCoord.AngleCursorStyle = Brimeto.Sdk.UI.AngleStyle.RubberBox;
            this.txtBoxKnownCoord.AutoTabInGrid = false;
            this.txtBoxKnownCoord.BackColor = System.Drawing.Color.Transparent;
            this.txtBoxKnownCoord.ClientAreaText = "";
            this.txtBoxKnownCoord.CoordinateType = new Brimeto.Vce.Interfaces.Units.CoordinateType[1];
            this.txtBoxKnownCoord.DefaultPickerType = Brimeto.Vce.Graphics.PickerType.Resource;
            this.txtBoxKnownCoord.DisplayPointID = false;
            this.txtBoxKnownCoord.FormatProperty.SingleRevolutionMode = 2;
            this.txtBoxKnownCoord.KeyboardOnlyInput = false;
            this.txtBoxKnownCoord.Name = "txtBoxKnownCoord";
            this.txtBoxKnownCoord.RubberBoxCursorAngle = 315;
            this.txtBoxKnownCoord.ShowElevationIf3D = false;
            this.txtBoxKnownCoord.StatusProvider = null;
            this.txtBoxKnownCoord.TabsNeeded = 1;
            this.txtBoxKnownCoord.UseVisualSnaps = true;
            this.txtBoxKnownCoord.ValueChanged += new Brimeto.Sdk.UI.ValueChangedEventHandler(this.KnownCoordinatesCL_ValueChanged);
            this.txtBoxKnownCoord.GotFocus += new System.EventHandler(this.txtBoxKnownCoord_GotFocus);
            this.txtBoxKnownCoord.LostFocus += new System.EventHandler(this.txtBoxKnownCoord_LostFocus);

            // 
            // txtBoxKCHorizontalDistance
            // 
            this.txtBoxKCHorizontalDistance.AllowEmptyString = true;
            this.txtBoxKCHorizontalDistance.AlternateText = "";
            this.txtBoxKCHorizontalDistance.AlternateValue = -1.7976931348623157E+308;
            resources.ApplyResources(this.txtBoxKCHorizontalDistance, "txtBoxKCHorizontalDistance");
            this.txtBoxKCHorizontalDistance.AppendUnits = false;
            this.txtBoxKCHorizontalDistance.InputMethod = Brimeto.Sdk.UI.InputMethod.Keyboard;
            this.txtBoxKCHorizontalDistance.MaxValue = -1.7976931348623157E+308;
            this.txtBoxKCHorizontalDistance.MinValue = -1.7976931348623157E+308;
            this.txtBoxKCHorizontalDistance.Name = "txtBoxKCHorizontalDistance";
            this.txtBoxKCHorizontalDistance.NumberOfDecimals = 2;
            this.txtBoxKCHorizontalDistance.ShowAlternateText = false;
            this.txtBoxKCHorizontalDistance.ShowTrailingZeros = false;
            this.txtBoxKCHorizontalDistance.StatusProvider = null;
            this.txtBoxKCHorizontalDistance.StatusWarningMessage = "";
            this.txtBoxKCHorizontalDistance.UseEqualToComparision = true;
            this.txtBoxKCHorizontalDistance.ValueChanged += new Brimeto.Sdk.UI.ValueChangedEventHandler(this.numericTextBox1_ValueChanged);

            // 
            // txtBoxKCElevation
            // 
            this.txtBoxKCElevation.AllowEmptyString = true;
            this.txtBoxKCElevation.AlternateText = "";
            this.txtBoxKCElevation.AlternateValue = -1.7976931348623157E+308;
            resources.ApplyResources(this.txtBoxKCElevation, "txtBoxKCElevation");
            this.txtBoxKCElevation.AppendUnits = false;
            this.txtBoxKCElevation.InputMethod = Brimeto.Sdk.UI.InputMethod.Keyboard;
            this.txtBoxKCElevation.MaxValue = -1.7976931348623157E+308;
            this.txtBoxKCElevation.MinValue = -1.7976931348623157E+308;
            this.txtBoxKCElevation.Name = "txtBoxKCElevation";
            this.txtBoxKCElevation.NumberOfDecimals = 2;
            this.txtBoxKCElevation.ShowAlternateText = false;
            this.txtBoxKCElevation.ShowTrailingZeros = false;
            this.txtBoxKCElevation.StatusProvider = null;
            this.txtBoxKCElevation.StatusWarningMessage = "";
            this.txtBoxKCElevation.UseEqualToComparision = true;
            this.txtBoxKCElevation.ValueChanged += new Brimeto.Sdk.UI.ValueChangedEventHandler(this.numericTextBox1_ValueChanged);

            // 
            // OCLabel
            // 
            resources.ApplyResources(this.OCLabel, "OCLabel");
            this.OCLabel.BackColor = System.Drawing.Color.Transparent;
            this.OCLabel.Name = "OCLabel";

            // 
            // Dhd
            // 
            resources.ApplyResources(this.Dhd, "Dhd");
            this.Dhd.BackColor = System.Drawing.Color.Transparent;
            this.Dhd.Name = "Dhd";

            // 
            // Astationing
            // 
            resources.ApplyResources(this.Astationing, "Astationing");
            this.Astationing.BackColor = System.Drawing.Color.Transparent;
            this.Astationing.Name = "Astationing";

            // 
            // OptionsGroupContainer
            // 
            this.OptionsGroupContainer.Controls.Add(this.chkboxCreateFiguresRPPerEvent);
            this.OptionsGroupContainer.Controls.Add(this.numBoxByElement);
            this.OptionsGroupContainer.Controls.Add(this.lblbyElement);
            this.OptionsGroupContainer.Controls.Add(this.numBoxByDistance);
            this.OptionsGroupContainer.Controls.Add(this.lblbyDist);
            this.OptionsGroupContainer.Controls.Add(this.numBoxByStation);
            this.OptionsGroupContainer.Controls.Add(this.lblbyStas);
            this.OptionsGroupContainer.Controls.Add(this.txtBoxMinimumDistanceBtwnRPs);
            this.OptionsGroupContainer.Controls.Add(this.txtBoxMinDistancebtwLines);
            this.OptionsGroupContainer.Controls.Add(this.ReferencePointLayer);
            this.OptionsGroupContainer.Controls.Add(this.ReferencePointLayerLabel);
            this.OptionsGroupContainer.Controls.Add(this.KnownCoordTextLayer);
            this.OptionsGroupContainer.Controls.Add(this.KnownCoordTextLayerLabel);
            this.OptionsGroupContainer.Controls.Add(this.ReferencePointTextStyle);
            this.OptionsGroupContainer.Controls.Add(this.KnownCoordTextStyle);
            this.OptionsGroupContainer.Controls.Add(this.ReferencePointTextStyleLabel);
            this.OptionsGroupContainer.Controls.Add(this.KnownCoordTextStyleLabel);
            this.OptionsGroupContainer.Controls.Add(this.GenerateFiguresAtRP);
            this.OptionsGroupContainer.Controls.Add(this.RPName);
            this.OptionsGroupContainer.Controls.Add(this.ReferencePointNameTextStyle);
            this.OptionsGroupContainer.Controls.Add(this.ReferencePointNameLayer);
            this.OptionsGroupContainer.Controls.Add(this.txtRPName);
            this.OptionsGroupContainer.Controls.Add(this.SizeFiguresByConstantRBtn);
            this.OptionsGroupContainer.Controls.Add(this.SizeFiguresByPercentageRBtn);
            this.OptionsGroupContainer.Controls.Add(this.SizeFiguresByDistanceRBtn);
            this.OptionsGroupContainer.Controls.Add(this.GenerateFiguresAtRPLabel);
            this.OptionsGroupContainer.Controls.Add(this.PlaceTextAtRPLabel);
            this.OptionsGroupContainer.Controls.Add(this.FigureOrientationCLabel);
            this.OptionsGroupContainer.Controls.Add(this.FigureSizeDistLabel);
            this.OptionsGroupContainer.Controls.Add(this.FigureSizingByLabel);
            resources.ApplyResources(this.OptionsGroupContainer, "OptionsGroupContainer");
            this.OptionsGroupContainer.Name = "OptionsGroupContainer";

            // 
            // chkboxCreateFiguresRPPerEvent
            // 
            resources.ApplyResources(this.chkboxCreateFiguresRPPerEvent, "chkboxCreateFiguresRPPerEvent");
            this.chkboxCreateFiguresRPPerEvent.BackColor = System.Drawing.Color.Transparent;
            this.chkboxCreateFiguresRPPerEvent.Name = "chkboxCreateFiguresRPPerEvent";
            this.chkboxCreateFiguresRPPerEvent.UseVisualStyleBackColor = false;

            // 
            // numBoxByElement
            // 
            this.numBoxByElement.AllowEmptyString = true;
            this.numBoxByElement.AlternateText = "";
            this.numBoxByElement.AlternateValue = -1.7976931348623157E+308;
            resources.ApplyResources(this.numBoxByElement, "numBoxByElement");
            this.numBoxByElement.AppendUnits = false;
            this.numBoxByElement.InputMethod = Brimeto.Sdk.UI.InputMethod.Keyboard;
            this.numBoxByElement.MaxValue = 1.7976931348623157E+308;
            this.numBoxByElement.MinValue = -1.7976931348623157E+308;
            this.numBoxByElement.Name = "numBoxByElement";
            this.numBoxByElement.NumberOfDecimals = 0;
            this.numBoxByElement.ShowAlternateText = false;
            this.numBoxByElement.ShowTrailingZeros = false;
            this.numBoxByElement.StatusProvider = null;
            this.numBoxByElement.StatusWarningMessage = "";
            this.numBoxByElement.UseEqualToComparision = true;
            this.numBoxByElement.ValueChanged += new Brimeto.Sdk.UI.ValueChangedEventHandler(this.numBoxByElement_ValueChanged);

            // 
            // lblbyElement
            // 
            resources.ApplyResources(this.lblbyElement, "lblbyElement");
            this.lblbyElement.BackColor = System.Drawing.Color.Transparent;
            this.lblbyElement.Name = "lblbyElement";

            // 
            // numBoxByDistance
            // 
            this.numBoxByDistance.AllowEmptyString = true;
            this.numBoxByDistance.AlternateText = "";
            this.numBoxByDistance.AlternateValue = -1.7976931348623157E+308;
            resources.ApplyResources(this.numBoxByDistance, "numBoxByDistance");
            this.numBoxByDistance.AppendUnits = false;
            this.numBoxByDistance.InputMethod = Brimeto.Sdk.UI.InputMethod.Keyboard;
            this.numBoxByDistance.MaxValue = 1.7976931348623157E+308;
            this.numBoxByDistance.MinValue = -1.7976931348623157E+308;
            this.numBoxByDistance.Name = "numBoxByDistance";
            this.numBoxByDistance.NumberOfDecimals = 2;
            this.numBoxByDistance.ShowAlternateText = false;
            this.numBoxByDistance.ShowTrailingZeros = false;
            this.numBoxByDistance.StatusProvider = null;
            this.numBoxByDistance.StatusWarningMessage = "";
            this.numBoxByDistance.UseEqualToComparision = true;
            this.numBoxByDistance.ValueChanged += new Brimeto.Sdk.UI.ValueChangedEventHandler(this.numericTextBox1_ValueChanged);

            // 
            // lblbyDist
            // 
            resources.ApplyResources(this.lblbyDist, "lblbyDist");
            this.lblbyDist.BackColor = System.Drawing.Color.Transparent;
            this.lblbyDist.Name = "lblbyDist";

            // 
            // numBoxByStation
            // 
            this.numBoxByStation.AllowEmptyString = true;
            this.numBoxByStation.AlternateText = "";
            this.numBoxByStation.AlternateValue = -1.7976931348623157E+308;
            resources.ApplyResources(this.numBoxByStation, "numBoxByStation");
            this.numBoxByStation.AppendUnits = false;
            this.numBoxByStation.InputMethod = Brimeto.Sdk.UI.InputMethod.Keyboard;
            this.numBoxByStation.MaxValue = 1.7976931348623157E+308;
            this.numBoxByStation.MinValue = -1.7976931348623157E+308;
            this.numBoxByStation.Name = "numBoxByStation";
            this.numBoxByStation.NumberOfDecimals = 0;
            this.numBoxByStation.ShowAlternateText = false;
            this.numBoxByStation.ShowTrailingZeros = false;
            this.numBoxByStation.StatusProvider = null;
            this.numBoxByStation.StatusWarningMessage = "";
            this.numBoxByStation.UseEqualToComparision = true;
            this.numBoxByStation.ValueChanged += new Brimeto.Sdk.UI.ValueChangedEventHandler(this.numBoxByElement_ValueChanged);

            // 
            // lblbyStas
            // 
            resources.ApplyResources(this.lblbyStas, "lblbyStas");
            this.lblbyStas.BackColor = System.Drawing.Color.Transparent;
            this.lblbyStas.Name = "lblbyStas";

            // 
            // txtBoxMinimumDistanceBtwnRPs
            // 
            this.txtBoxMinimumDistanceBtwnRPs.AllowEmptyString = true;
            this.txtBoxMinimumDistanceBtwnRPs.AlternateText = "";
            this.txtBoxMinimumDistanceBtwnRPs.AlternateValue = -1.7976931348623157E+308;
            resources.ApplyResources(this.txtBoxMinimumDistanceBtwnRPs, "txtBoxMinimumDistanceBtwnRPs");
            this.txtBoxMinimumDistanceBtwnRPs.AppendUnits = false;
            this.txtBoxMinimumDistanceBtwnRPs.InputMethod = Brimeto.Sdk.UI.InputMethod.Keyboard;
            this.txtBoxMinimumDistanceBtwnRPs.MaxValue = 1.7976931348623157E+308;
            this.txtBoxMinimumDistanceBtwnRPs.MinValue = -1.7976931348623157E+308;
            this.txtBoxMinimumDistanceBtwnRPs.Name = "txtBoxMinimumDistanceBtwnRPs";
            this.txtBoxMinimumDistanceBtwnRPs.NumberOfDecimals = 2;
            this.txtBoxMinimumDistanceBtwnRPs.ShowAlternateText = false;
            this.txtBoxMinimumDistanceBtwnRPs.ShowTrailingZeros = false;
            this.txtBoxMinimumDistanceBtwnRPs.StatusProvider = null;
            this.txtBoxMinimumDistanceBtwnRPs.StatusWarningMessage = "";
            this.txtBoxMinimumDistanceBtwnRPs.UseEqualToComparision = true;
            this.txtBoxMinimumDistanceBtwnRPs.ValueChanged += new Brimeto.Sdk.UI.ValueChangedEventHandler(this.numericTextBox1_ValueChanged);

            // 
            // txtBoxMinDistancebtwLines
            // 
            resources.ApplyResources(this.txtBoxMinDistancebtwLines, "txtBoxMinDistancebtwLines");
            this.txtBoxMinDistancebtwLines.BackColor = System.Drawing.Color.Transparent;
            this.txtBoxMinDistancebtwLines.Name = "txtBoxMinDistancebtwLines";

            // 
            // ReferencePointLayer
            // 
            resources.ApplyResources(this.ReferencePointLayer, "ReferencePointLayer");
            this.ReferencePointLayer.BackColor = System.Drawing.Color.Transparent;
            this.ReferencePointLayer.Name = "ReferencePointLayer";
            this.ReferencePointLayer.UseUndoMarkers = true;

            // 
            // ReferencePointLayerLabel
            // 
            resources.ApplyResources(this.ReferencePointLayerLabel, "ReferencePointLayerLabel");
            this.ReferencePointLayerLabel.BackColor = System.Drawing.Color.Transparent;
            this.ReferencePointLayerLabel.Name = "ReferencePointLayerLabel";

            // 
            // KnownCoordTextLayer
            // 
            resources.ApplyResources(this.KnownCoordTextLayer, "KnownCoordTextLayer");
            this.KnownCoordTextLayer.BackColor = System.Drawing.Color.Transparent;
            this.KnownCoordTextLayer.Name = "KnownCoordTextLayer";
            this.KnownCoordTextLayer.UseUndoMarkers = true;

            // 
            // KnownCoordTextLayerLabel
            // 
            resources.ApplyResources(this.KnownCoordTextLayerLabel, "KnownCoordTextLayerLabel");
            this.KnownCoordTextLayerLabel.BackColor = System.Drawing.Color.Transparent;
            this.KnownCoordTextLayerLabel.Name = "KnownCoordTextLayerLabel";

            // 
            // ReferencePointTextStyle
            // 
            this.ReferencePointTextStyle.AddCommandMarker = true;
            resources.ApplyResources(this.ReferencePointTextStyle, "ReferencePointTextStyle");
            this.ReferencePointTextStyle.BackColor = System.Drawing.Color.Transparent;
            this.ReferencePointTextStyle.Name = "ReferencePointTextStyle";

            // 
            // KnownCoordTextStyle
            // 
            this.KnownCoordTextStyle.AddCommandMarker = true;
            resources.ApplyResources(this.KnownCoordTextStyle, "KnownCoordTextStyle");
            this.KnownCoordTextStyle.BackColor = System.Drawing.Color.Transparent;
            this.KnownCoordTextStyle.Name = "KnownCoordTextStyle";

            // 
            // ReferencePointTextStyleLabel
            // 
            resources.ApplyResources(this.ReferencePointTextStyleLabel, "ReferencePointTextStyleLabel");
            this.ReferencePointTextStyleLabel.BackColor = System.Drawing.Color.Transparent;
            this.ReferencePointTextStyleLabel.Name = "ReferencePointTextStyleLabel";

            // 
            // KnownCoordTextStyleLabel
            // 
            resources.ApplyResources(this.KnownCoordTextStyleLabel, "KnownCoordTextStyleLabel");
            this.KnownCoordTextStyleLabel.BackColor = System.Drawing.Color.Transparent;
            this.KnownCoordTextStyleLabel.Name = "KnownCoordTextStyleLabel";

            // 
            // GenerateFiguresAtRP
            // 
            resources.ApplyResources(this.GenerateFiguresAtRP, "GenerateFiguresAtRP");
            this.GenerateFiguresAtRP.BackColor = System.Drawing.Color.Transparent;
            this.GenerateFiguresAtRP.Name = "GenerateFiguresAtRP";
            this.GenerateFiguresAtRP.UseVisualStyleBackColor = false;
            this.GenerateFiguresAtRP.CheckedChanged += new System.EventHandler(this.GenerateFiguresAtRP_CheckedChanged);

            // 
            // RPName
            // 
            resources.ApplyResources(this.RPName, "RPName");
            this.RPName.Name = "RPName";

            // 
            // ReferencePointNameTextStyle
            // 
            this.ReferencePointNameTextStyle.AddCommandMarker = true;
            resources.ApplyResources(this.ReferencePointNameTextStyle, "ReferencePointNameTextStyle");
            this.ReferencePointNameTextStyle.BackColor = System.Drawing.Color.Transparent;
            this.ReferencePointNameTextStyle.Name = "ReferencePointNameTextStyle";

            // 
            // ReferencePointNameLayer
            // 
            resources.ApplyResources(this.ReferencePointNameLayer, "ReferencePointNameLayer");
            this.ReferencePointNameLayer.BackColor = System.Drawing.Color.Transparent;
            this.ReferencePointNameLayer.Name = "ReferencePointNameLayer";
            this.ReferencePointNameLayer.UseUndoMarkers = true;

            // 
            // txtRPName
            // 
            resources.ApplyResources(this.txtRPName, "txtRPName");
            this.txtRPName.Name = "txtRPName";

            // 
            // SizeFiguresByConstantRBtn
            // 
            resources.ApplyResources(this.SizeFiguresByConstantRBtn, "SizeFiguresByConstantRBtn");
            this.SizeFiguresByConstantRBtn.BackColor = System.Drawing.Color.Transparent;
            this.SizeFiguresByConstantRBtn.Name = "SizeFiguresByConstantRBtn";
            this.SizeFiguresByConstantRBtn.TabStop = true;
            this.SizeFiguresByConstantRBtn.UseVisualStyleBackColor = false;
            this.SizeFiguresByConstantRBtn.CheckedChanged += new System.EventHandler(this.SizeFiguresRBtn_CheckedChanged);

            // 
            // SizeFiguresByPercentageRBtn
            // 
            resources.ApplyResources(this.SizeFiguresByPercentageRBtn, "SizeFiguresByPercentageRBtn");
            this.SizeFiguresByPercentageRBtn.BackColor = System.Drawing.Color.Transparent;
            this.SizeFiguresByPercentageRBtn.Name = "SizeFiguresByPercentageRBtn";
            this.SizeFiguresByPercentageRBtn.TabStop = true;
            this.SizeFiguresByPercentageRBtn.UseVisualStyleBackColor = false;
            this.SizeFiguresByPercentageRBtn.CheckedChanged += new System.EventHandler(this.SizeFiguresRBtn_CheckedChanged);

            // 
            // SizeFiguresByDistanceRBtn
            // 
            resources.ApplyResources(this.SizeFiguresByDistanceRBtn, "SizeFiguresByDistanceRBtn");
            this.SizeFiguresByDistanceRBtn.BackColor = System.Drawing.Color.Transparent;
            this.SizeFiguresByDistanceRBtn.Name = "SizeFiguresByDistanceRBtn";
            this.SizeFiguresByDistanceRBtn.TabStop = true;
            this.SizeFiguresByDistanceRBtn.UseVisualStyleBackColor = false;
            this.SizeFiguresByDistanceRBtn.CheckedChanged += new System.EventHandler(this.SizeFiguresRBtn_CheckedChanged);

            // 
            // GenerateFiguresAtRPLabel
            // 
            resources.ApplyResources(this.GenerateFiguresAtRPLabel, "GenerateFiguresAtRPLabel");
            this.GenerateFiguresAtRPLabel.BackColor = System.Drawing.Color.Transparent;
            this.GenerateFiguresAtRPLabel.Name = "GenerateFiguresAtRPLabel";

            // 
            // PlaceTextAtRPLabel
            // 
            resources.ApplyResources(this.PlaceTextAtRPLabel, "PlaceTextAtRPLabel");
            this.PlaceTextAtRPLabel.BackColor = System.Drawing.Color.Transparent;
            this.PlaceTextAtRPLabel.Name = "PlaceTextAtRPLabel";

            // 
            // FigureOrientationCLabel
            // 
            resources.ApplyResources(this.FigureOrientationCLabel, "FigureOrientationCLabel");
            this.FigureOrientationCLabel.BackColor = System.Drawing.Color.Transparent;
            this.FigureOrientationCLabel.Name = "FigureOrientationCLabel";

            // 
            // FigureSizeDistLabel
            // 
            resources.ApplyResources(this.FigureSizeDistLabel, "FigureSizeDistLabel");
            this.FigureSizeDistLabel.BackColor = System.Drawing.Color.Transparent;
            this.FigureSizeDistLabel.Name = "FigureSizeDistLabel";

            // 
            // FigureSizingByLabel
            // 
            resources.ApplyResources(this.FigureSizingByLabel, "FigureSizingByLabel");
            this.FigureSizingByLabel.BackColor = System.Drawing.Color.Transparent;
            this.FigureSizingByLabel.Name = "FigureSizingByLabel";

            // 
            // ExplorerBar
            // 
            this.ExplorerBar.AcceptsFocus = Infragistics.Win.DefaultableBoolean.False;
            this.ExplorerBar.AnimationEnabled = false;
            this.ExplorerBar.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            this.ExplorerBar.Controls.Add(this.SelectAlignmentGroupContainer);
            this.ExplorerBar.Controls.Add(this.KnownCoordinateGroupContainer);
            this.ExplorerBar.Controls.Add(this.OptionsGroupContainer);
            this.ExplorerBar.Controls.Add(this.OriginGroupContainer);
            this.ExplorerBar.Controls.Add(this.ReferencePointGroupContainer);
            resources.ApplyResources(this.ExplorerBar, "ExplorerBar");

            // 
            // SelectAlignmentGroup
            // 
            SelectAlignmentGroup.Container = this.SelectAlignmentGroupContainer;
            SelectAlignmentGroup.Key = "SelectAlignmentGroup";
            SelectAlignmentGroup.Settings.ContainerHeight = 96;
            SelectAlignmentGroup.Settings.HeaderVisible = Infragistics.Win.DefaultableBoolean.True;
            SelectAlignmentGroup.Settings.ShowExpansionIndicator = Infragistics.Win.DefaultableBoolean.True;
            SelectAlignmentGroup.Settings.Style = Infragistics.Win.UltraWinExplorerBar.GroupStyle.ControlContainer;
            resources.ApplyResources(SelectAlignmentGroup, "SelectAlignmentGroup");
            ((Infragistics.Shared.SubObjectBase)(SelectAlignmentGroup)).ForceApplyResources = "";

            // 
            // ReferencePointGroup
            // 
            ReferencePointGroup.Container = this.ReferencePointGroupContainer;
            ReferencePointGroup.Key = "ReferencePointGroup";
            ReferencePointGroup.Settings.ContainerHeight = 97;
            ReferencePointGroup.Settings.HeaderVisible = Infragistics.Win.DefaultableBoolean.True;
            ReferencePointGroup.Settings.ShowExpansionIndicator = Infragistics.Win.DefaultableBoolean.True;
            ReferencePointGroup.Settings.Style = Infragistics.Win.UltraWinExplorerBar.GroupStyle.ControlContainer;
            resources.ApplyResources(ReferencePointGroup, "ReferencePointGroup");
            ((Infragistics.Shared.SubObjectBase)(ReferencePointGroup)).ForceApplyResources = "";

            // 
            // OriginGroup
            // 
            OriginGroup.Container = this.OriginGroupContainer;
            OriginGroup.Key = "OriginGroup";
            OriginGroup.Settings.ContainerHeight = 98;
            OriginGroup.Settings.HeaderVisible = Infragistics.Win.DefaultableBoolean.True;
            OriginGroup.Settings.ShowExpansionIndicator = Infragistics.Win.DefaultableBoolean.True;
            OriginGroup.Settings.Style = Infragistics.Win.UltraWinExplorerBar.GroupStyle.ControlContainer;
            resources.ApplyResources(OriginGroup, "OriginGroup");
            ((Infragistics.Shared.SubObjectBase)(OriginGroup)).ForceApplyResources = "";

            // 
            // KnownCoordinateGroup
            // 
            KnownCoordinateGroup.Container = this.KnownCoordinateGroupContainer;
            KnownCoordinateGroup.Key = "KnownCoordinateGroup";
            KnownCoordinateGroup.Settings.ContainerHeight = 100;
            KnownCoordinateGroup.Settings.HeaderVisible = Infragistics.Win.DefaultableBoolean.True;
            KnownCoordinateGroup.Settings.ShowExpansionIndicator = Infragistics.Win.DefaultableBoolean.True;
            KnownCoordinateGroup.Settings.Style = Infragistics.Win.UltraWinExplorerBar.GroupStyle.ControlContainer;
            resources.ApplyResources(KnownCoordinateGroup, "KnownCoordinateGroup");
            ((Infragistics.Shared.SubObjectBase)(KnownCoordinateGroup)).ForceApplyResources = "";

            // 
            // OptionsGroup
            // 
            OptionsGroup.Container = this.OptionsGroupContainer;
            OptionsGroup.Expanded = false;
            OptionsGroup.Key = "OptionGroup";
            OptionsGroup.Settings.ContainerHeight = 99;
            OptionsGroup.Settings.ShowExpansionIndicator = Infragistics.Win.DefaultableBoolean.True;
            OptionsGroup.Settings.Style = Infragistics.Win.UltraWinExplorerBar.GroupStyle.ControlContainer;
            resources.ApplyResources(OptionsGroup, "OptionsGroup");
            ((Infragistics.Shared.SubObjectBase)(OptionsGroup)).ForceApplyResources = "";

            this.ExplorerBar.Groups.AddRange(new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup[] {
            SelectAlignmentGroup,
            ReferencePointGroup,
            OriginGroup,
            KnownCoordinateGroup,
            OptionsGroup});
            this.ExplorerBar.GroupSettings.ItemAreaInnerMargins.Bottom = 0;
            this.ExplorerBar.GroupSettings.ItemAreaInnerMargins.Left = 0;
            this.ExplorerBar.GroupSettings.ItemAreaInnerMargins.Right = 0;
            this.ExplorerBar.GroupSettings.ItemAreaInnerMargins.Top = 0;
            this.ExplorerBar.GroupSettings.ItemAreaOuterMargins.Bottom = 0;
            this.ExplorerBar.GroupSettings.ItemAreaOuterMargins.Left = 0;
            this.ExplorerBar.GroupSettings.ItemAreaOuterMargins.Right = 0;
            this.ExplorerBar.GroupSettings.ItemAreaOuterMargins.Top = 0;
            this.ExplorerBar.GroupSpacing = 4;
            this.ExplorerBar.Margins.Bottom = 4;
            this.ExplorerBar.Margins.Left = 4;
            this.ExplorerBar.Margins.Right = 4;
            this.ExplorerBar.Margins.Top = 4;
            this.ExplorerBar.Name = "ExplorerBar";
            this.ExplorerBar.SettingsKey = "CreateSurfaceCrossSectionFiguresCmdUI.ExplorerBar";
            this.ExplorerBar.ShowDefaultContextMenu = false;
            this.ExplorerBar.TabStop = false;
            this.ExplorerBar.UseLargeGroupHeaderImages = Infragistics.Win.DefaultableBoolean.False;
            this.ExplorerBar.GroupCollapsing += new Infragistics.Win.UltraWinExplorerBar.GroupCollapsingEventHandler(this.ExplorerBar_GroupCollapsing);

            // 
            // CreateSurfaceCrossSectionFiguresCmdUI
            // 
            this.AcceptButton = this.Ok;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.Cancel;
            this.Controls.Add(this.ExplorerBar);
            this.Name = "CreateSurfaceCrossSectionFiguresCmdUI";
            this.Controls.SetChildIndex(this.ButtonPanel, 0);
            this.Controls.SetChildIndex(this.ExplorerBar, 0);
            this.ButtonPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ExplorerBar)).EndInit();
            this.ExplorerBar.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion

        private Brimeto.Vce.UI.Controls.StatusProvider statusProvider;
        private Infragistics.Win.UltraWinExplorerBar.UltraExplorerBar ExplorerBar;
        private Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarContainerControl SelectAlignmentGroupContainer;
        private Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarContainerControl ReferencePointGroupContainer;
        private System.Windows.Forms.RadioButton OCButton;
        private System.Windows.Forms.RadioButton RPButton;
        private System.Windows.Forms.RadioButton OPButton;
        private Brimeto.Vce.UI.Controls.SelectEntity cmbOPCL;
        private Brimeto.Vce.UI.Controls.SelectEntity OPCL;
        private Brimeto.Vce.UI.Controls.CoordinateEdit RPCoordEditCL;
        private Brimeto.Vce.UI.Controls.CoordinateEdit OCCoordEditCL;

        private System.Windows.Forms.Label lblOCRP;
        private System.Windows.Forms.Label lblOCKC;

        private Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarContainerControl OriginGroupContainer;
        private System.Windows.Forms.Label OPLabel;
        private System.Windows.Forms.RadioButton AssignROPCoordinatesrad;
        private System.Windows.Forms.CheckBox AssignROPCoordinatescb;
        private Brimeto.Vce.UI.Controls.DistanceEdit RPElementElevation;
        private System.Windows.Forms.CheckBox AssignRPCoordinatescb;
        private System.Windows.Forms.RadioButton AssignRPCoordinatesrad;

        private System.Windows.Forms.Label ROPELevLabel;
        private Brimeto.Vce.UI.Controls.DistanceEdit ROPELementElevation;
        private Brimeto.Vce.UI.Controls.NumericEdit numBoxByElement;
        private System.Windows.Forms.Label lblbyElement;
        private Brimeto.Vce.UI.Controls.NumericEdit numBoxByDistance;
        private System.Windows.Forms.Label lblbyDist;
        private Brimeto.Vce.UI.Controls.NumericEdit numBoxByStation;
        private System.Windows.Forms.Label lblbyStas;
        private Brimeto.Vce.UI.Controls.Layer KnownCoordTextLayer;
        private System.Windows.Forms.Label KnownCoordTextLayerLabel;

        private Brimeto.Vce.UI.Controls.Layer ReferencePointLayer;
        private System.Windows.Forms.Label ReferencePointLayerLabel;

        private Brimeto.Vce.UI.Controls.Layer textStyle1;
        private GridEntityAndLayer RPLayer;

        private GridEntityAndLayer ROPLayer;

        private Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarContainerControl KnownCoordinateGroupContainer;
        private Brimeto.Vce.UI.Controls.NumericEdit txtBoxKCHorizontalDistance;
        private System.Windows.Forms.Label Dhd;
        private Brimeto.Vce.UI.Controls.NumericEdit txtBoxKCElevation;
        private System.Windows.Forms.Label Astationing;
        private Brimeto.Vce.UI.Controls.CoordinateEdit txtBoxKnownCoord;
        private System.Windows.Forms.Label OCLabel;

        private System.Windows.Forms.Label GenerateFiguresAtRPLabel;
        private System.Windows.Forms.Label PlaceTextAtRPLabel;
        private System.Windows.Forms.Label FigureOrientationCLabel;
        private System.Windows.Forms.Label FigureSizeDistLabel;
        private System.Windows.Forms.Label FigureSizingByLabel;

        private Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarContainerControl OptionsGroupContainer;
        private Brimeto.Vce.UI.Controls.NumericEdit txtBoxMinimumDistanceBtwnRPs;
        private System.Windows.Forms.Label txtBoxMinDistancebtwLines;
        private System.Windows.Forms.CheckBox chkboxCreateFiguresRPPerEvent;

        private Brimeto.Vce.UI.Controls.TextStyle ReferencePointTextStyle;
        private Brimeto.Vce.UI.Controls.TextStyle KnownCoordTextStyle;
        private System.Windows.Forms.Label ReferencePointTextStyleLabel;
        private System.Windows.Forms.Label KnownCoordTextStyleLabel;
        private System.Windows.Forms.TextBox RPName;
        private Brimeto.Vce.UI.Controls.TextStyle ReferencePointNameTextStyle;
        private Brimeto.Vce.UI.Controls.Layer ReferencePointNameLayer;
        private System.Windows.Forms.TextBox txtRPName;

        private System.Windows.Forms.RadioButton SizeFiguresByConstantRBtn;

        private System.Windows.Forms.CheckBox GenerateFiguresAtRP;

        private System.Windows.Forms.RadioButton SizeFiguresByPercentageRBtn;
        private System.Windows.Forms.RadioButton SizeFiguresByDistanceRBtn;
    }
}
