// 027's site-regions panel is given in three forms of one class: IdentifySiteRegionsUI.cs declares its fields, constructor
// and clean-up under descriptive names; the designer builds its controls under a third set of names; .CommandEventsAndOptions,
// .RegionBuilding and .ApplyAndValidate hold its methods under the protected build's short names (fields b.. and r.. in the
// order IdentifySiteRegionsUI.cs declares them, methods in file order), and .RegionsAndLayers/.Events hold some of those
// methods again under descriptive names (.RegionsAndLayers is q..z, .Events at..bn). This file joins the names: each short or designer name stands for the one member it names, and the designer's
// handlers are the methods of the same role. What no file holds is written from its callers below the joins.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Windows.Forms;
using Brimeto.Sdk.Interfaces.UI;
using Brimeto.Vce.Core.Components;
using Brimeto.Vce.Geometry;
using Brimeto.Vce.Geometry.Region;
using Brimeto.Vce.Gem;
using Brimeto.Vce.GraphicsEngine;
using Brimeto.Vce.UI.Controls;
using Infragistics.Win.UltraWinExplorerBar;
using Infragistics.Win.UltraWinToolbars;
using Takeoff.Reports;
using Region = Brimeto.Vce.Geometry.Region.Region;

namespace Takeoff.UI
{
    public partial class IdentifySiteRegionsUI
    {
        // The short names of the fields (IdentifySiteRegionsUI.cs's order) and of the current project.
        private ref bool bp => ref surfacesChanged;
        private ref bool bq => ref closing;
        private ref RegionBuilder br => ref overlayRegionBuilder;
        private ref LayerSurfaceCategory bs => ref selectedSurfaceCategory;
        private ref List<SiteImprovementLocation> bt => ref surfaceExtentList;
        private Project bu => CurrentProject;
        private StatusProvider ra => statusProvider;
        private UltraExplorerBar rc => explorerBar;
        private CoordinateEdit rg => ptOriginal;
        private RadioButton rh => original;
        private RadioButton ri => design;
        private RadioButton rj => other;
        private RadioButton rk => noUtilities;
        private Button rl => makeOthers;
        private BrimetoComboBox rm => originalSurface;
        private Label rn => labelExisting;
        private Label ro => highlightedLabel;
        private Label rp => label1;
        private CheckBox rs => checkAlignmentFeatures;
        private TextBox rt => textAlignmentFeatures;
        private RadioButton rw => showIdentified;
        private Brimeto.Vce.UI.Controls.Layer rx => ptLayerIdentified;
        private RadioButton ry => showCreated;
        private Label rz => labelExistingWarning;
        private Label sc => xyCoordLabel;
        private ComboBox sd => selectMakeLabelByCombo;
        private CoordinateEdit sf => ptBroadSurface;
        private Label sg => broadSurfaceXYLabel;
        private Label si => labelDesign;
        private Label sj => label3;
        private TextBox sk => designSurfaceName;
        private Label sl => label4;
        private TextBox sm => surfaceName;
        private Label sn => labelStationingAligmentsWarning;
        private DistanceEdit so => predominantSlopeHeight;
        private Guid sp => ConstructionCommands_OverlayBag_IDforSelectedEntities;
        private Guid sq => ConstructionCommands_OverlayBag_IDforHighlightingMousePosition;
        private Guid sr => ConstructionCommands_OverlayBag_IDforTextAlongMouseMove;
        private ref OverlayBag ss => ref _constructionCommandsOverlayBagExist;
        private ref OverlayBag st => ref _constructionCommandsOverlayBagDesign;
        private ref OverlayBag su => ref _constructionCommandsOverlayBagText;
        private ref RegionBuilder sv => ref builder;
        private ref bool sw => ref ranIdentifyUntilUnanimous;
        private ref LayerSurfaceCategory sx => ref layerSurfaceCategory;
        private ref double sy => ref predominantSlopeHeight_original;
        private Brimeto.Vce.Data.Construction.Settings.ConstructionCommandsSettings te => constructionCommandsSettings;
        private ButtonTool tf => tlbIdentifySiteRegions;
        private ButtonTool tg => tlbHighlightEntities;
        private ButtonTool th => tlbReportCalculations;
        private ButtonTool ti => tlbCoordinateGeometry;
        private ButtonTool tj => tlbSelectEntity;
        private ButtonTool tl => tlbEsc;
        private ref bool tm => ref refreshOverlays;
        private ref bool tn => ref identifyInProgress;
        private ref bool to => ref overlaysDrawn;

        // The designer's names of the same controls.
        private ref UltraExplorerBar ultraExplorerBar1_Source => ref explorerBar;
        private ref UltraExplorerBarContainerControl ultraExplorerBar1_Source_GroupCollectionControl => ref identifyContainer;
        private ref UltraExplorerBarContainerControl ultraExplorerBar1_Source_GroupContainerControl1 => ref overlayContainer;
        private ref UltraExplorerBarContainerControl panel_Site_Regions => ref settingsContainer;
        private ref UltraExplorerBarContainerControl panel_int_Address => ref overlaysContainer;
        private ref GroupBox groupBox_rdo_SiteId_Type => ref groupHighlight;
        private ref RadioButton rdo_Active_Site => ref other;
        private ref RadioButton rdoSpecificSite => ref design;
        private ref RadioButton rdoAllSite => ref original;
        private ref RadioButton rdoSelectedSites => ref noUtilities;
        private ref CheckBox chkbox_Site_Boundary => ref checkAlignmentFeatures;
        private ref Label label_Site_Id_Edit_Mode => ref broadSurfaceXYLabel;
        private ref Label label_selectSite => ref labelWarning;
        private ref Brimeto.Vce.UI.Controls.Layer layer_SiteIdentify => ref ptLayerIdentified;
        private ref Label label_SiteName => ref labelAlignmentFeatures;
        private ref TextBox txtbox_SiteName => ref textAlignmentFeatures;
        private ref Label label_SiteId => ref selectMakeLabelByLabel;
        private ref TextBox txtbox_SiteId => ref textRegionName;
        private ref Label label_SiteInfo => ref label1;
        private ref GroupBox GroupBox_Site_Dtm => ref groupShow;
        private ref RadioButton rdo_Site_Dtm_None => ref showIdentified;
        private ref RadioButton rdo_Imported_Site_Dtm => ref showCreated;
        private ref Label label_SiteRegion => ref labelExisting;
        private ref BrimetoComboBox combobox_Site_Region => ref originalSurface;
        private ref Button btn_AddRegion => ref makeOthers;
        private ref Label label_AddSiteRegions => ref labelDesign;
        private ref TextBox txtbox_Site_SubId => ref designSurfaceName;
        private ref Label label_SiteSubId => ref label3;
        private ref CoordinateEdit coordinateEdit_SBRegionsAtMapXY => ref ptOriginal;
        private ref Label label_SBRegionsAtMapXY => ref highlightedLabel;
        private ref Label label_gridLocation => ref xyCoordLabel;
        private ref ComboBox combobox_gridLocation => ref selectMakeLabelByCombo;
        private ref Label label_SearchRadius => ref label4;
        private ref DistanceEdit distanceEdit_SearchRadius => ref predominantSlopeHeight;
        private ref Label label_DEMSearchRadius => ref labelStationingAligmentsWarning;
        private ref TextBox textbox_Site_SearchRadius => ref surfaceName;
        private ref Label label_mapVisible => ref labelExistingWarning;
        private ref CoordinateEdit coordinateEdit_editMapXY => ref ptBroadSurface;
        private ref Brimeto.Vce.UI.BaseCommands.LayerVisibilityProvider layerVisibilityProvider => ref layerProvider;
        private ref ToolTip tooltip => ref toolTip;

        // The short names of the methods .RegionsAndLayers and .Events hold under descriptive names.
        private void q(LayerSurfaceCategory category) => CreateRegions(category);
        private void r() => CreatePolylinesOnFace();
        private void s() => CreatePolylinesOnReference();
        private List<TakeoffSiteImprovement> v(LayerSurfaceCategory category) => GetSurfaceMember(category);
        private void x() => LoadLayers();
        private void y() => UpdateLocationControls();
        private Region z(IEnumerable<Region> regions, Point3D point) => GetInteriorRegionFromPoint(regions, point);
        private void aw() => ClearRegions();
        private void az(LayerSurfaceCategory a, LayerSurfaceCategory b) => SwapSurfaceLayer(a, b);
        private int ba(LayerSurfaceCategory category) => CountBoundaryLines(category);
        private void bd() => FocusTopSoilEdit();

        // The descriptive names IdentifySiteRegionsUI.cs hooks for the short-named handlers.
        private void TopCommandChanged() => b();
        private void ModelEvents_EntityAdded(object sender, Brimeto.Vce.Core.EntityEventArgs e) => f(sender, e);
        private void ModelEvents_EntityEdited(object sender, Brimeto.Vce.Core.EntityEventArgs e) => g(sender, e);
        private void ModelEvents_EntityDeleted(object sender, Brimeto.Vce.Core.EntityEventArgs e) => h(sender, e);
        private void InputSettings_BackgroundColorChanged(object sender, EventArgs e) => i(sender, e);

        // The designer's handlers: the methods of the same role.
        private void Ok_Click(object sender, EventArgs e) => ap(sender, e);
        private void Cancel_Click(object sender, EventArgs e) => aq(sender, e);
        private void rdo_Active_Site_CheckedChanged(object sender, EventArgs e) => LandscapeOptionButton_CheckedChanged(sender, e);
        private void rdoSpecificSite_CheckedChanged(object sender, EventArgs e) => FinishedGradeOptionButton_CheckedChanged(sender, e);
        private void rdoAllSite_CheckedChanged(object sender, EventArgs e) => VegetativeOptionButton_CheckedChanged(sender, e);
        private void rdoSelectedSites_CheckedChanged(object sender, EventArgs e) => SiteImprovementOptionButton_CheckedChanged(sender, e);
        private void chkbox_Site_Boundary_CheckedChanged(object sender, EventArgs e) => FirstActionButton_Click(sender, e);
        private void rdo_Site_Dtm_None_CheckedChanged(object sender, EventArgs e) => NoSitePlacementOptionButton_CheckedChanged(sender, e);
        private void rdo_Imported_Site_Dtm_CheckedChanged(object sender, EventArgs e) => SitePlacementOptionButton_CheckedChanged(sender, e);
        private void btn_AddRegion_Click(object sender, EventArgs e) => SiteImprovementComboBox_ValueChanged(sender, e);
        private void coordinateEdit_SBRegionsAtMapXY_ValueChanged(object sender, Brimeto.Sdk.UI.ValueChangedEventArgs e) => DepthEdit_ValueChanged(sender, e);
        private void coordinateEdit_editMapXY_ValueChanged(object sender, Brimeto.Sdk.UI.ValueChangedEventArgs e) => TopSoilEdit_ValueChanged(sender, e);
        private void ultraExplorerBar1_Source_GroupCollapsing(object sender, CancelableGroupEventArgs e) => ExplorerBar_GroupCollapsing(sender, e);
        private void ultraExplorerBar1_Source_GroupExpanding(object sender, CancelableGroupEventArgs e) => ExplorerBar_GroupExpanding(sender, e);

        // Written from their callers.

        /// <summary>A new choice in either material list clears the marks a refused choice left (as the other choices do).</summary>
        private void combobox_Site_Region_SelectedIndexChanged(object sender, EventArgs e) => an();
        private void combobox_gridLocation_SelectedIndexChanged(object sender, EventArgs e) => an();

        /// <summary>After the surface category changes (before the material lists are filled): the non-specific subgrade
        /// materials the new-region list offers are made when the project has none.</summary>
        private void bo() => AddLayerNonSubgradeIfNotExist();

        /// <summary>Clean-up: the region overlays leave the views.</summary>
        private void ClearOverlayBag() => ClearRegions();

        /// <summary>Clean-up: the panel stops following the commands run after it.</summary>
        private void ReleaseControls() => d();

        /// <summary>While the panel is disposed its choices no longer rebuild regions.</summary>
        private void CannotCloseCommand() => bq = true;

        /// <summary>The mouse in a plan view over a location edit: the label under the edit names the site improvement of the
        /// region under the mouse (empty outside the regions or over a region with none).</summary>
        private void MouseMoveInView(IViewSupportsCursor sendingView, IMouseEventArgsAdapter e)
        {
            ro.Text = string.Empty;
            var view = sendingView as ViewBase;
            if (sv == null || view == null || bu == null)
                return;
            Region region = z(sv.Regions(), view.ConvertPageToProject(new Point3D(e.X, e.Y)));
            uint id = region == null ? 0u : RegionAOI.GetID(region);
            if (bu.Concordance.Lookup(id) is TakeoffSiteImprovement siteImprovement)
                ro.Text = siteImprovement.Name;
        }
    }
}
