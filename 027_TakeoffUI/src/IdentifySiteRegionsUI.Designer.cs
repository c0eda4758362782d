#pragma warning disable CS1591

namespace Takeoff.UI
{
    public partial class IdentifySiteRegionsUI : Brimeto.Vce.UI.BaseCommands.CommandUI
    {
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Globalization", "CA1303:Do not pass literals as localized parameters", MessageId = "Infragistics4.Win.UltraWinExplorerBar.UltraExplorerBarGroup.set_Text(System.String)")]
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(IdentifySiteRegionsUI));
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup ultraExplorerBarGroup1 = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup();
            Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup ultraExplorerBarGroup2 = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup();
            Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup ultraExplorerBar1_Source_Group = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup();
            Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup ultraExplorerBar1_Target_Group = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup();
            this.ultraExplorerBar1_Source_GroupCollectionControl = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarContainerControl();
            this.groupBox_rdo_SiteId_Type = new System.Windows.Forms.GroupBox();
            this.rdo_Active_Site = new System.Windows.Forms.RadioButton();
            this.rdoSpecificSite = new System.Windows.Forms.RadioButton();
            this.rdoAllSite = new System.Windows.Forms.RadioButton();
            this.rdoSelectedSites = new System.Windows.Forms.RadioButton();
            this.chkbox_Site_Boundary = new System.Windows.Forms.CheckBox();
            this.label_Site_Id_Edit_Mode = new System.Windows.Forms.Label();
            this.ultraExplorerBar1_Source_GroupContainerControl1 = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarContainerControl();
            this.label_selectSite = new System.Windows.Forms.Label();
            this.layer_SiteIdentify = new Brimeto.Vce.UI.Controls.Layer();
            this.statusProvider = new Brimeto.Vce.UI.Controls.StatusProvider(this.components);
            this.label_SiteName = new System.Windows.Forms.Label();
            this.txtbox_SiteName = new System.Windows.Forms.TextBox();
            this.label_SiteId = new System.Windows.Forms.Label();
            this.txtbox_SiteId = new System.Windows.Forms.TextBox();
            this.label_SiteInfo = new System.Windows.Forms.Label();
            this.GroupBox_Site_Dtm = new System.Windows.Forms.GroupBox();
            this.rdo_Site_Dtm_None = new System.Windows.Forms.RadioButton();
            this.rdo_Imported_Site_Dtm = new System.Windows.Forms.RadioButton();
            this.panel_Site_Regions = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarContainerControl();
            this.label_SiteRegion = new System.Windows.Forms.Label();
            this.combobox_Site_Region = new Brimeto.Vce.UI.Controls.BrimetoComboBox();
            this.btn_AddRegion = new System.Windows.Forms.Button();
            this.label_AddSiteRegions = new System.Windows.Forms.Label();
            this.txtbox_Site_SubId = new System.Windows.Forms.TextBox();
            this.label_SiteSubId = new System.Windows.Forms.Label();
            this.coordinateEdit_SBRegionsAtMapXY = new Brimeto.Vce.UI.Controls.CoordinateEdit();
            this.label_SBRegionsAtMapXY = new System.Windows.Forms.Label();
            this.panel_int_Address = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarContainerControl();
            this.label_gridLocation = new System.Windows.Forms.Label();
            this.combobox_gridLocation = new System.Windows.Forms.ComboBox();
            this.label_SearchRadius = new System.Windows.Forms.Label();
            this.distanceEdit_SearchRadius = new Brimeto.Vce.UI.Controls.DistanceEdit();
            this.label_DEMSearchRadius = new System.Windows.Forms.Label();
            this.textbox_Site_SearchRadius = new System.Windows.Forms.TextBox();
            this.label_mapVisible = new System.Windows.Forms.Label();
            this.coordinateEdit_editMapXY = new Brimeto.Vce.UI.Controls.CoordinateEdit();
            this.ultraExplorerBar1_Source = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBar();
            this.layerVisibilityProvider = new Brimeto.Vce.UI.BaseCommands.LayerVisibilityProvider(this.components);
            this.tooltip = new System.Windows.Forms.ToolTip(this.components);
            this.ButtonPanel.SuspendLayout();
            this.ultraExplorerBar1_Source_GroupCollectionControl.SuspendLayout();
            this.groupBox_rdo_SiteId_Type.SuspendLayout();
            this.ultraExplorerBar1_Source_GroupContainerControl1.SuspendLayout();
            this.GroupBox_Site_Dtm.SuspendLayout();
            this.panel_Site_Regions.SuspendLayout();
            this.panel_int_Address.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraExplorerBar1_Source)).BeginInit();
            this.ultraExplorerBar1_Source.SuspendLayout();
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
            // Ok
            // 
            resources.ApplyResources(this.Ok, "Ok");
            this.Ok.Click += new System.EventHandler(this.Ok_Click);
            // 
            // ultraExplorerBar1_Source_GroupCollectionControl
            // 
            this.ultraExplorerBar1_Source_GroupCollectionControl.Controls.Add(this.groupBox_rdo_SiteId_Type);
            this.ultraExplorerBar1_Source_GroupCollectionControl.Controls.Add(this.chkbox_Site_Boundary);
            this.ultraExplorerBar1_Source_GroupCollectionControl.Controls.Add(this.label_Site_Id_Edit_Mode);
            resources.ApplyResources(this.ultraExplorerBar1_Source_GroupCollectionControl, "ultraExplorerBar1_Source_GroupCollectionControl");
            this.ultraExplorerBar1_Source_GroupCollectionControl.Name = "ultraExplorerBar1_Source_GroupCollectionControl";
            // 
            // groupBox_rdo_SiteId_Type
            // 
            resources.ApplyResources(this.groupBox_rdo_SiteId_Type, "groupBox_rdo_SiteId_Type");
            this.groupBox_rdo_SiteId_Type.BackColor = System.Drawing.Color.Transparent;
            this.groupBox_rdo_SiteId_Type.Controls.Add(this.rdo_Active_Site);
            this.groupBox_rdo_SiteId_Type.Controls.Add(this.rdoSpecificSite);
            this.groupBox_rdo_SiteId_Type.Controls.Add(this.rdoAllSite);
            this.groupBox_rdo_SiteId_Type.Controls.Add(this.rdoSelectedSites);
            this.groupBox_rdo_SiteId_Type.Name = "groupBox_rdo_SiteId_Type";
            this.groupBox_rdo_SiteId_Type.TabStop = false;
            // 
            // rdo_Active_Site
            // 
            resources.ApplyResources(this.rdo_Active_Site, "rdo_Active_Site");
            this.rdo_Active_Site.BackColor = System.Drawing.Color.Transparent;
            this.rdo_Active_Site.Name = "rdo_Active_Site";
            this.rdo_Active_Site.TabStop = true;
            this.rdo_Active_Site.UseVisualStyleBackColor = false;
            this.rdo_Active_Site.CheckedChanged += new System.EventHandler(this.rdo_Active_Site_CheckedChanged);
            // 
            // rdoSpecificSite
            // 
            resources.ApplyResources(this.rdoSpecificSite, "rdoSpecificSite");
            this.rdoSpecificSite.BackColor = System.Drawing.Color.Transparent;
            this.rdoSpecificSite.Name = "rdoSpecificSite";
            this.rdoSpecificSite.UseVisualStyleBackColor = false;
            this.rdoSpecificSite.CheckedChanged += new System.EventHandler(this.rdoSpecificSite_CheckedChanged);
            // 
            // rdoAllSite
            // 
            resources.ApplyResources(this.rdoAllSite, "rdoAllSite");
            this.rdoAllSite.BackColor = System.Drawing.Color.Transparent;
            this.rdoAllSite.Name = "rdoAllSite";
            this.rdoAllSite.UseVisualStyleBackColor = false;
            this.rdoAllSite.CheckedChanged += new System.EventHandler(this.rdoAllSite_CheckedChanged);
            // 
            // rdoSelectedSites
            // 
            resources.ApplyResources(this.rdoSelectedSites, "rdoSelectedSites");
            this.rdoSelectedSites.BackColor = System.Drawing.Color.Transparent;
            this.rdoSelectedSites.Name = "rdoSelectedSites";
            this.rdoSelectedSites.UseVisualStyleBackColor = false;
            this.rdoSelectedSites.CheckedChanged += new System.EventHandler(this.rdoSelectedSites_CheckedChanged);
            // 
            // chkbox_Site_Boundary
            // 
            resources.ApplyResources(this.chkbox_Site_Boundary, "chkbox_Site_Boundary");
            this.chkbox_Site_Boundary.BackColor = System.Drawing.Color.Transparent;
            this.chkbox_Site_Boundary.Name = "chkbox_Site_Boundary";
            this.chkbox_Site_Boundary.UseVisualStyleBackColor = false;
            this.chkbox_Site_Boundary.CheckedChanged += new System.EventHandler(this.chkbox_Site_Boundary_CheckedChanged);
            // 
            // label_Site_Id_Edit_Mode
            // 
            resources.ApplyResources(this.label_Site_Id_Edit_Mode, "label_Site_Id_Edit_Mode");
            this.label_Site_Id_Edit_Mode.BackColor = System.Drawing.Color.Transparent;
            this.label_Site_Id_Edit_Mode.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label_Site_Id_Edit_Mode.Name = "label_Site_Id_Edit_Mode";
            // 
            // ultraExplorerBar1_Source_GroupContainerControl1
            // 
            this.ultraExplorerBar1_Source_GroupContainerControl1.Controls.Add(this.label_selectSite);
            this.ultraExplorerBar1_Source_GroupContainerControl1.Controls.Add(this.layer_SiteIdentify);
            this.ultraExplorerBar1_Source_GroupContainerControl1.Controls.Add(this.label_SiteName);
            this.ultraExplorerBar1_Source_GroupContainerControl1.Controls.Add(this.txtbox_SiteName);
            this.ultraExplorerBar1_Source_GroupContainerControl1.Controls.Add(this.label_SiteId);
            this.ultraExplorerBar1_Source_GroupContainerControl1.Controls.Add(this.txtbox_SiteId);
            this.ultraExplorerBar1_Source_GroupContainerControl1.Controls.Add(this.label_SiteInfo);
            this.ultraExplorerBar1_Source_GroupContainerControl1.Controls.Add(this.GroupBox_Site_Dtm);
            resources.ApplyResources(this.ultraExplorerBar1_Source_GroupContainerControl1, "ultraExplorerBar1_Source_GroupContainerControl1");
            this.ultraExplorerBar1_Source_GroupContainerControl1.Name = "ultraExplorerBar1_Source_GroupContainerControl1";
            // 
            // label_selectSite
            // 
            resources.ApplyResources(this.label_selectSite, "label_selectSite");
            this.label_selectSite.BackColor = System.Drawing.Color.Transparent;
            this.label_selectSite.Name = "label_selectSite";
            // 
            // layer_SiteIdentify
            // 
            resources.ApplyResources(this.layer_SiteIdentify, "layer_SiteIdentify");
            this.layer_SiteIdentify.BackColor = System.Drawing.Color.Transparent;
            this.layerVisibilityProvider.SetLayerVisibilityProvider(this.layer_SiteIdentify, this.layerVisibilityProvider);
            this.layer_SiteIdentify.Name = "layer_SiteIdentify";
            this.layer_SiteIdentify.StatusProvider = this.statusProvider;
            this.layer_SiteIdentify.UseUndoMarkers = true;
            // 
            // label_SiteName
            // 
            resources.ApplyResources(this.label_SiteName, "label_SiteName");
            this.label_SiteName.BackColor = System.Drawing.Color.Transparent;
            this.label_SiteName.Name = "label_SiteName";
            // 
            // txtbox_SiteName
            // 
            resources.ApplyResources(this.txtbox_SiteName, "txtbox_SiteName");
            this.txtbox_SiteName.BackColor = System.Drawing.SystemColors.Control;
            this.txtbox_SiteName.Name = "txtbox_SiteName";
            // 
            // label_SiteId
            // 
            resources.ApplyResources(this.label_SiteId, "label_SiteId");
            this.label_SiteId.BackColor = System.Drawing.Color.Transparent;
            this.label_SiteId.Name = "label_SiteId";
            // 
            // txtbox_SiteId
            // 
            resources.ApplyResources(this.txtbox_SiteId, "txtbox_SiteId");
            this.txtbox_SiteId.Name = "txtbox_SiteId";
            this.txtbox_SiteId.TabStop = false;
            // 
            // label_SiteInfo
            // 
            resources.ApplyResources(this.label_SiteInfo, "label_SiteInfo");
            this.label_SiteInfo.BackColor = System.Drawing.Color.Transparent;
            this.label_SiteInfo.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label_SiteInfo.Name = "label_SiteInfo";
            // 
            // GroupBox_Site_Dtm
            // 
            resources.ApplyResources(this.GroupBox_Site_Dtm, "GroupBox_Site_Dtm");
            this.GroupBox_Site_Dtm.BackColor = System.Drawing.Color.Transparent;
            this.GroupBox_Site_Dtm.Controls.Add(this.rdo_Site_Dtm_None);
            this.GroupBox_Site_Dtm.Controls.Add(this.rdo_Imported_Site_Dtm);
            this.GroupBox_Site_Dtm.Name = "GroupBox_Site_Dtm";
            this.GroupBox_Site_Dtm.TabStop = false;
            // 
            // rdo_Site_Dtm_None
            // 
            resources.ApplyResources(this.rdo_Site_Dtm_None, "rdo_Site_Dtm_None");
            this.rdo_Site_Dtm_None.BackColor = System.Drawing.Color.Transparent;
            this.rdo_Site_Dtm_None.Name = "rdo_Site_Dtm_None";
            this.rdo_Site_Dtm_None.TabStop = true;
            this.rdo_Site_Dtm_None.UseVisualStyleBackColor = false;
            this.rdo_Site_Dtm_None.CheckedChanged += new System.EventHandler(this.rdo_Site_Dtm_None_CheckedChanged);
            // 
            // rdo_Imported_Site_Dtm
            // 
            resources.ApplyResources(this.rdo_Imported_Site_Dtm, "rdo_Imported_Site_Dtm");
            this.rdo_Imported_Site_Dtm.BackColor = System.Drawing.Color.Transparent;
            this.rdo_Imported_Site_Dtm.Name = "rdo_Imported_Site_Dtm";
            this.rdo_Imported_Site_Dtm.TabStop = true;
            this.rdo_Imported_Site_Dtm.UseVisualStyleBackColor = false;
            this.rdo_Imported_Site_Dtm.CheckedChanged += new System.EventHandler(this.rdo_Imported_Site_Dtm_CheckedChanged);
            // 
            // panel_Site_Regions
            // 
            this.panel_Site_Regions.Controls.Add(this.label_SiteRegion);
            this.panel_Site_Regions.Controls.Add(this.combobox_Site_Region);
            this.panel_Site_Regions.Controls.Add(this.btn_AddRegion);
            this.panel_Site_Regions.Controls.Add(this.label_AddSiteRegions);
            this.panel_Site_Regions.Controls.Add(this.txtbox_Site_SubId);
            this.panel_Site_Regions.Controls.Add(this.label_SiteSubId);
            this.panel_Site_Regions.Controls.Add(this.coordinateEdit_SBRegionsAtMapXY);
            this.panel_Site_Regions.Controls.Add(this.label_SBRegionsAtMapXY);
            resources.ApplyResources(this.panel_Site_Regions, "panel_Site_Regions");
            this.panel_Site_Regions.Name = "panel_Site_Regions";
            // 
            // label_SiteRegion
            // 
            resources.ApplyResources(this.label_SiteRegion, "label_SiteRegion");
            this.label_SiteRegion.BackColor = System.Drawing.Color.Transparent;
            this.label_SiteRegion.Name = "label_SiteRegion";
            // 
            // combobox_Site_Region
            // 
            resources.ApplyResources(this.combobox_Site_Region, "combobox_Site_Region");
            this.combobox_Site_Region.DropDownHeight = 93;
            this.combobox_Site_Region.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.combobox_Site_Region.FormattingEnabled = true;
            this.combobox_Site_Region.Name = "combobox_Site_Region";
            this.combobox_Site_Region.Sorted = true;
            this.combobox_Site_Region.SelectedIndexChanged += new System.EventHandler(this.combobox_Site_Region_SelectedIndexChanged);
            // 
            // btn_AddRegion
            // 
            resources.ApplyResources(this.btn_AddRegion, "btn_AddRegion");
            this.btn_AddRegion.Name = "btn_AddRegion";
            this.tooltip.SetToolTip(this.btn_AddRegion, resources.GetString("btn_AddRegion.ToolTip"));
            this.btn_AddRegion.UseVisualStyleBackColor = true;
            this.btn_AddRegion.Click += new System.EventHandler(this.btn_AddRegion_Click);
            // 
            // label_AddSiteRegions
            // 
            resources.ApplyResources(this.label_AddSiteRegions, "label_AddSiteRegions");
            this.label_AddSiteRegions.BackColor = System.Drawing.Color.Transparent;
            this.label_AddSiteRegions.Name = "label_AddSiteRegions";
            // 
            // txtbox_Site_SubId
            // 
            resources.ApplyResources(this.txtbox_Site_SubId, "txtbox_Site_SubId");
            this.txtbox_Site_SubId.Name = "txtbox_Site_SubId";
            // 
            // label_SiteSubId
            // 
            resources.ApplyResources(this.label_SiteSubId, "label_SiteSubId");
            this.label_SiteSubId.BackColor = System.Drawing.Color.Transparent;
            this.label_SiteSubId.Name = "label_SiteSubId";
            // 
            // coordinateEdit_SBRegionsAtMapXY
            // 
            resources.ApplyResources(this.coordinateEdit_SBRegionsAtMapXY, "coordinateEdit_SBRegionsAtMapXY");
            this.coordinateEdit_SBRegionsAtMapXY.AngleCursorStyle = Brimeto.Sdk.UI.AngleStyle.Degrees;
            this.coordinateEdit_SBRegionsAtMapXY.AutoTabInGrid = false;
            this.coordinateEdit_SBRegionsAtMapXY.BackColor = System.Drawing.Color.Transparent;
            this.coordinateEdit_SBRegionsAtMapXY.CoordinateType = new Brimeto.Vce.Interfaces.Units.CoordinateType[] {
        Brimeto.Vce.Interfaces.Units.CoordinateType.Northing};
            this.coordinateEdit_SBRegionsAtMapXY.DisplayPointID = false;
            ((Brimeto.Vce.Interfaces.Units.AngularDesignerProperties)(this.coordinateEdit_SBRegionsAtMapXY.FormatProperty)).SingleRevolutionMode = 2;
            this.coordinateEdit_SBRegionsAtMapXY.Name = "coordinateEdit_SBRegionsAtMapXY";
            this.coordinateEdit_SBRegionsAtMapXY.RubberBoxCursorAngle = 0D;
            this.coordinateEdit_SBRegionsAtMapXY.StatusProvider = this.statusProvider;
            this.coordinateEdit_SBRegionsAtMapXY.TabsNeeded = 0;
            this.coordinateEdit_SBRegionsAtMapXY.ValueChanged += new Brimeto.Sdk.UI.ValueChangedEventHandler(this.coordinateEdit_SBRegionsAtMapXY_ValueChanged);
            // 
            // label_SBRegionsAtMapXY
            // 
            resources.ApplyResources(this.label_SBRegionsAtMapXY, "label_SBRegionsAtMapXY");
            this.label_SBRegionsAtMapXY.BackColor = System.Drawing.Color.Transparent;
            this.label_SBRegionsAtMapXY.Name = "label_SBRegionsAtMapXY";
            // 
            // panel_int_Address
            // 
            this.panel_int_Address.Controls.Add(this.label_gridLocation);
            this.panel_int_Address.Controls.Add(this.combobox_gridLocation);
            this.panel_int_Address.Controls.Add(this.label_SearchRadius);
            this.panel_int_Address.Controls.Add(this.distanceEdit_SearchRadius);
            this.panel_int_Address.Controls.Add(this.label_DEMSearchRadius);
            this.panel_int_Address.Controls.Add(this.textbox_Site_SearchRadius);
            this.panel_int_Address.Controls.Add(this.label_mapVisible);
            this.panel_int_Address.Controls.Add(this.coordinateEdit_editMapXY);
            resources.ApplyResources(this.panel_int_Address, "panel_int_Address");
            this.panel_int_Address.Name = "panel_int_Address";
            // 
            // label_gridLocation
            // 
            resources.ApplyResources(this.label_gridLocation, "label_gridLocation");
            this.label_gridLocation.BackColor = System.Drawing.Color.Transparent;
            this.label_gridLocation.Name = "label_gridLocation";
            // 
            // combobox_gridLocation
            // 
            resources.ApplyResources(this.combobox_gridLocation, "combobox_gridLocation");
            this.combobox_gridLocation.DropDownHeight = 106;
            this.combobox_gridLocation.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.combobox_gridLocation.FormattingEnabled = true;
            this.combobox_gridLocation.Name = "combobox_gridLocation";
            this.combobox_gridLocation.Sorted = true;
            this.combobox_gridLocation.SelectedIndexChanged += new System.EventHandler(this.combobox_gridLocation_SelectedIndexChanged);
            // 
            // label_SearchRadius
            // 
            resources.ApplyResources(this.label_SearchRadius, "label_SearchRadius");
            this.label_SearchRadius.BackColor = System.Drawing.Color.Transparent;
            this.label_SearchRadius.Name = "label_SearchRadius";
            // 
            // distanceEdit_SearchRadius
            // 
            resources.ApplyResources(this.distanceEdit_SearchRadius, "distanceEdit_SearchRadius");
            this.distanceEdit_SearchRadius.AutoTab = true;
            this.distanceEdit_SearchRadius.AutoTabExtVisible = true;
            this.distanceEdit_SearchRadius.AutoTabInGrid = false;
            this.distanceEdit_SearchRadius.BackColor = System.Drawing.Color.Transparent;
            this.distanceEdit_SearchRadius.CursorStyle = Brimeto.Sdk.UI.CursorStyle.Line;
            this.distanceEdit_SearchRadius.DistanceMin = 0D;
            this.distanceEdit_SearchRadius.Name = "distanceEdit_SearchRadius";
            this.distanceEdit_SearchRadius.ShowCircleCursor = false;
            this.distanceEdit_SearchRadius.StatusProvider = this.statusProvider;
            this.distanceEdit_SearchRadius.TabsNeeded = 0;
            // 
            // label_DEMSearchRadius
            // 
            resources.ApplyResources(this.label_DEMSearchRadius, "label_DEMSearchRadius");
            this.label_DEMSearchRadius.BackColor = System.Drawing.Color.Transparent;
            this.label_DEMSearchRadius.Name = "label_DEMSearchRadius";
            // 
            // textbox_Site_SearchRadius
            // 
            resources.ApplyResources(this.textbox_Site_SearchRadius, "textbox_Site_SearchRadius");
            this.textbox_Site_SearchRadius.Name = "textbox_Site_SearchRadius";
            // 
            // label_mapVisible
            // 
            resources.ApplyResources(this.label_mapVisible, "label_mapVisible");
            this.label_mapVisible.BackColor = System.Drawing.Color.Transparent;
            this.label_mapVisible.Name = "label_mapVisible";
            // 
            // coordinateEdit_editMapXY
            // 
            resources.ApplyResources(this.coordinateEdit_editMapXY, "coordinateEdit_editMapXY");
            this.coordinateEdit_editMapXY.AngleCursorStyle = Brimeto.Sdk.UI.AngleStyle.Degrees;
            this.coordinateEdit_editMapXY.AutoTabInGrid = false;
            this.coordinateEdit_editMapXY.BackColor = System.Drawing.Color.Transparent;
            this.coordinateEdit_editMapXY.CoordinateType = new Brimeto.Vce.Interfaces.Units.CoordinateType[] {
        Brimeto.Vce.Interfaces.Units.CoordinateType.Northing};
            this.coordinateEdit_editMapXY.DisplayPointID = false;
            ((Brimeto.Vce.Interfaces.Units.AngularDesignerProperties)(this.coordinateEdit_editMapXY.FormatProperty)).SingleRevolutionMode = 2;
            this.coordinateEdit_editMapXY.Name = "coordinateEdit_editMapXY";
            this.coordinateEdit_editMapXY.RubberBoxCursorAngle = 0D;
            this.coordinateEdit_editMapXY.StatusProvider = this.statusProvider;
            this.coordinateEdit_editMapXY.TabsNeeded = 0;
            this.coordinateEdit_editMapXY.ValueChanged += new Brimeto.Sdk.UI.ValueChangedEventHandler(this.coordinateEdit_editMapXY_ValueChanged);
            // 
            // ultraExplorerBar1_Source
            // 
            this.ultraExplorerBar1_Source.AcceptsFocus = Infragistics.Win.DefaultableBoolean.False;
            this.ultraExplorerBar1_Source.AnimationEnabled = false;
            appearance1.Cursor = System.Windows.Forms.Cursors.Default;
            this.ultraExplorerBar1_Source.Appearance = appearance1;
            this.ultraExplorerBar1_Source.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            this.ultraExplorerBar1_Source.Controls.Add(this.ultraExplorerBar1_Source_GroupCollectionControl);
            this.ultraExplorerBar1_Source.Controls.Add(this.ultraExplorerBar1_Source_GroupContainerControl1);
            this.ultraExplorerBar1_Source.Controls.Add(this.panel_Site_Regions);
            this.ultraExplorerBar1_Source.Controls.Add(this.panel_int_Address);
            resources.ApplyResources(this.ultraExplorerBar1_Source, "ultraExplorerBar1_Source");
            ultraExplorerBarGroup1.Container = this.ultraExplorerBar1_Source_GroupCollectionControl;
            ultraExplorerBarGroup1.Settings.ContainerHeight = 75;
            ultraExplorerBarGroup1.Settings.ShowExpansionIndicator = Infragistics.Win.DefaultableBoolean.False;
            resources.ApplyResources(ultraExplorerBarGroup1, "ultraExplorerBarGroup1");
            ((Infragistics.Shared.SubObjectBase)(ultraExplorerBarGroup1)).ForceApplyResources = "";
            ultraExplorerBarGroup2.Container = this.ultraExplorerBar1_Source_GroupContainerControl1;
            ultraExplorerBarGroup2.Settings.ContainerHeight = 158;
            ultraExplorerBarGroup2.Settings.ShowExpansionIndicator = Infragistics.Win.DefaultableBoolean.False;
            resources.ApplyResources(ultraExplorerBarGroup2, "ultraExplorerBarGroup2");
            ((Infragistics.Shared.SubObjectBase)(ultraExplorerBarGroup2)).ForceApplyResources = "";
            ultraExplorerBar1_Source_Group.Container = this.panel_Site_Regions;
            ultraExplorerBar1_Source_Group.Settings.ContainerHeight = 90;
            ultraExplorerBar1_Source_Group.Settings.ShowExpansionIndicator = Infragistics.Win.DefaultableBoolean.True;
            resources.ApplyResources(ultraExplorerBar1_Source_Group, "ultraExplorerBar1_Source_Group");
            ((Infragistics.Shared.SubObjectBase)(ultraExplorerBar1_Source_Group)).ForceApplyResources = "";
            ultraExplorerBar1_Target_Group.Container = this.panel_int_Address;
            ultraExplorerBar1_Target_Group.Settings.ContainerHeight = 88;
            ultraExplorerBar1_Target_Group.Settings.ShowExpansionIndicator = Infragistics.Win.DefaultableBoolean.True;
            ultraExplorerBar1_Target_Group.Settings.Style = Infragistics.Win.UltraWinExplorerBar.GroupStyle.ControlContainer;
            resources.ApplyResources(ultraExplorerBar1_Target_Group, "ultraExplorerBar1_Target_Group");
            ((Infragistics.Shared.SubObjectBase)(ultraExplorerBar1_Target_Group)).ForceApplyResources = "";
            this.ultraExplorerBar1_Source.Groups.AddRange(new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup[] {
            ultraExplorerBarGroup1,
            ultraExplorerBarGroup2,
            ultraExplorerBar1_Source_Group,
            ultraExplorerBar1_Target_Group});
            this.ultraExplorerBar1_Source.GroupSettings.ItemAreaInnerMargins.Bottom = 3;
            this.ultraExplorerBar1_Source.GroupSettings.ItemAreaInnerMargins.Left = 3;
            this.ultraExplorerBar1_Source.GroupSettings.ItemAreaInnerMargins.Right = 3;
            this.ultraExplorerBar1_Source.GroupSettings.ItemAreaInnerMargins.Top = 3;
            this.ultraExplorerBar1_Source.GroupSettings.ItemAreaOuterMargins.Bottom = 0;
            this.ultraExplorerBar1_Source.GroupSettings.ItemAreaOuterMargins.Left = 0;
            this.ultraExplorerBar1_Source.GroupSettings.ItemAreaOuterMargins.Right = 0;
            this.ultraExplorerBar1_Source.GroupSettings.ItemAreaOuterMargins.Top = 0;
            this.ultraExplorerBar1_Source.GroupSettings.ShowExpansionIndicator = Infragistics.Win.DefaultableBoolean.True;
            this.ultraExplorerBar1_Source.GroupSettings.Style = Infragistics.Win.UltraWinExplorerBar.GroupStyle.ControlContainer;
            this.ultraExplorerBar1_Source.GroupSpacing = 4;
            this.ultraExplorerBar1_Source.Margins.Bottom = 4;
            this.ultraExplorerBar1_Source.Margins.Left = 4;
            this.ultraExplorerBar1_Source.Margins.Right = 4;
            this.ultraExplorerBar1_Source.Margins.Top = 4;
            this.ultraExplorerBar1_Source.Name = "ultraExplorerBar1_Source";
            this.ultraExplorerBar1_Source.SettingsKey = "Site.IdentifySiteRegionDialog.UltraExplorerBar1";
            this.ultraExplorerBar1_Source.ShowDefaultContextMenu = false;
            this.ultraExplorerBar1_Source.TabStop = false;
            this.ultraExplorerBar1_Source.UseLargeGroupHeaderImages = Infragistics.Win.DefaultableBoolean.False;
            this.ultraExplorerBar1_Source.GroupCollapsing += new Infragistics.Win.UltraWinExplorerBar.GroupCollapsingEventHandler(this.ultraExplorerBar1_Source_GroupCollapsing);
            this.ultraExplorerBar1_Source.GroupExpanding += new Infragistics.Win.UltraWinExplorerBar.GroupExpandingEventHandler(this.ultraExplorerBar1_Source_GroupExpanding);
            // 
            // IdentifySiteRegionsUI
            // 
            this.AcceptButton = this.Ok;
            resources.ApplyResources(this, "$this");
            this.CancelButton = this.Cancel;
            this.Controls.Add(this.ultraExplorerBar1_Source);
            this.Name = "IdentifySiteRegionsUI";
            this.Controls.SetChildIndex(this.ButtonPanel, 0);
            this.Controls.SetChildIndex(this.ultraExplorerBar1_Source, 0);
            this.ButtonPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ultraExplorerBar1_Source)).EndInit();
            this.ultraExplorerBar1_Source.ResumeLayout(false);
            this.ultraExplorerBar1_Source_GroupCollectionControl.ResumeLayout(false);
            this.groupBox_rdo_SiteId_Type.ResumeLayout(false);
            this.groupBox_rdo_SiteId_Type.PerformLayout();
            this.ultraExplorerBar1_Source_GroupContainerControl1.ResumeLayout(false);
            this.ultraExplorerBar1_Source_GroupContainerControl1.PerformLayout();
            this.GroupBox_Site_Dtm.ResumeLayout(false);
            this.GroupBox_Site_Dtm.PerformLayout();
            this.panel_Site_Regions.ResumeLayout(false);
            this.panel_Site_Regions.PerformLayout();
            this.panel_int_Address.ResumeLayout(false);
            this.panel_int_Address.PerformLayout();
            this.ResumeLayout(false);

        }
    }
}

#pragma warning restore CS1591
