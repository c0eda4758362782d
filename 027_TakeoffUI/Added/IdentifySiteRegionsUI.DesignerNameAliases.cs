// 027's site-regions panel is given in two forms of one class: IdentifySiteRegionsUI.cs and the other pieces declare its
// fields, constructor, clean-up and methods under descriptive names; the designer builds its controls under a second set of
// names. This file holds the designer's names: each stands for the one control it names, and the designer's handlers
// are the methods of the same role. Below them: the material lists' handlers, the clean-up steps and the mouse-over label.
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
        // The designer's names of the controls.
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

        // The designer's handlers: the methods of the same role.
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

        // The material lists' handlers, the clean-up steps and the mouse-over label.

        /// <summary>A new choice in either material list clears the marks a refused choice left (as the other choices do).</summary>
        private void combobox_Site_Region_SelectedIndexChanged(object sender, EventArgs e) => ClearErrors();
        private void combobox_gridLocation_SelectedIndexChanged(object sender, EventArgs e) => ClearErrors();

        /// <summary>Clean-up: the region overlays leave the views.</summary>
        private void ClearOverlayBag() => ClearRegions();

        /// <summary>While the panel is disposed its choices no longer rebuild regions.</summary>
        private void CannotCloseCommand() => closing = true;

        /// <summary>The mouse in a plan view over a location edit: the label under the edit names the site improvement of the
        /// region under the mouse (empty outside the regions or over a region with none).</summary>
        private void MouseMoveInView(IViewSupportsCursor sendingView, IMouseEventArgsAdapter e)
        {
            highlightedLabel.Text = string.Empty;
            var view = sendingView as ViewBase;
            if (builder == null || view == null || CurrentProject == null)
                return;
            Region region = GetInteriorRegionFromPoint(builder.Regions(), view.ConvertPageToProject(new Point3D(e.X, e.Y)));
            uint id = region == null ? 0u : RegionAOI.GetID(region);
            if (CurrentProject.Concordance.Lookup(id) is TakeoffSiteImprovement siteImprovement)
                highlightedLabel.Text = siteImprovement.Name;
        }
    }
}
