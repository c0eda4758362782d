/*
 * Builds site-improvement regions for a surface category, marks their locations in the plan view,
 * draws them as filled polygons, and records new or updated site improvements.
 * BuildRegionsWithProgress starts BuildRegions on a worker thread. The two threads share the
 * overlayRegionBuilder, surfaceExtentList and selectedSurfaceCategory fields. While the worker
 * runs, the calling thread moves a progress bar and watches for cancellation.
 * BuildRegionsAndMarkers turns surfaceExtentList into coloured markers and a count message, and
 * ValidateRegionAtCoordinate uses the cached builder to check a picked point. AddSiteImprovement
 * sets ranIdentifyUntilUnanimous, so the next count message is appended to the existing label text
 * instead of replacing it.
 */
namespace Takeoff.UI;

using System.Collections.Generic;
using System.Collections.ObjectModel;

using Brimeto.Vce.Core.Components;
using Brimeto.Vce.Geometry.PolySeg;
using Brimeto.Vce.Geometry.PolySeg.Node;
using Brimeto.Vce.Geometry.Region;
using Brimeto.Vce.Gem;
using Brimeto.Vce.GraphicsEngine;
using Brimeto.Vce.Graphics;

using Infragistics.Win;

using System;
using System.Drawing;
using System.Windows.Forms;
using System.Threading;

using Brimeto.Vce.Geometry;
using Brimeto.Vce.UI.Controls;
using Brimeto.Vce.Interfaces.Construction;
using Brimeto.Vce.Data.Construction.Materials;
using Brimeto.Vce.UI.BaseCommands;
using Brimeto.Vce.Interfaces.Client;
using Brimeto.Vce.Interfaces.SnapIn;
using Brimeto.Vce.Interfaces.ProgressBar;
using Brimeto.Vce.UI.UIManager;
using Takeoff.Reports;

using Region = Brimeto.Vce.Geometry.Region.Region;

public partial class IdentifySiteRegionsUI : CommandUI
{
    /// <summary>
    /// Returns true when the point from ptBroadSurface (useNewCoordinate) or ptOriginal lies in an
    /// interior region that may be identified. Otherwise it sets an error on that coordinate edit
    /// and returns false.
    /// </summary>
    private bool ValidateRegionAtCoordinate(bool useNewCoordinate)
    {
        CoordinateEdit edit = useNewCoordinate ? ptBroadSurface : ptOriginal;
        Point3D point = edit.Coordinate;
        LayerSurfaceCategory category = GetSelectedCategory();
        // Regions are built on the first validation and then reused through the builder field. The
        // cancellation flag is discarded, so a cancelled build leaves builder null and the check
        // below fails.
        if (builder == null)
        {
            builder = BuildRegionsAndMarkers(category, out bool _);
        }

        if (builder == null)
        {
            statusProvider.SetError(edit, AssemblyContext.GetResourceString("@E#colon Cannot_identify_region_at_coordinate;", true));
            return false;
        }

        Region region = GetInteriorRegionFromPoint(builder.Regions(), point);
        if (region == null)
        {
            statusProvider.SetError(edit, AssemblyContext.GetResourceString("@E#colon Cannot_identify_region_at_coordinate;", true));
            return false;
        }

        // With showIdentified checked, any region that contains the point is accepted, including
        // regions already tied to a site improvement.
        if (showIdentified.Checked)
        {
            return true;
        }

        // The concordance lookup needs a live project, so it is skipped at design time.
        if (!base.DesignMode)
        {
            uint regionId = RegionAOI.GetID(region);
            // A nonzero id means the region already has a concordance entry. The message tells a
            // subgrade material apart from other existing site improvements, but validation fails
            // in both cases.
            if (regionId != 0)
            {
                ISnapIn snapIn = CurrentProject.Concordance.Lookup(regionId);
                bool isSubgrade = false;
                TakeoffSiteImprovement takeoffSiteImprovement = snapIn as TakeoffSiteImprovement;
                if (takeoffSiteImprovement != null && GetSiteImprovementMaterial(takeoffSiteImprovement, out int _, out bool _) is NonspecificSubgrade)
                {
                    isSubgrade = true;
                }

                string resourceString = AssemblyContext.GetResourceString(isSubgrade ? "@IDENTIFY_SUBGRADE_REGION;" : "@IDENTIFY_EXISTING_SITE_IMPROVEMENT_REGION;", true);
                statusProvider.SetError(edit, resourceString);
                return false;
            }
        }

        return true;
    }

    /// <summary>
    /// The region id is read from the second of exactly two user-defined attributes. A null list or
    /// any other attribute count yields 0, which callers treat as having no region id.
    /// </summary>
    private uint GetRegionId(PolySeg polySeg)
    {
        if (polySeg.UserDefinedAttributes != null && polySeg.UserDefinedAttributes.Count == 2)
        {
            return (uint)polySeg.UserDefinedAttributes[1];
        }

        return 0u;
    }

    private void BuildRegions()
    {
        // Runs on the worker thread. It reads selectedSurfaceCategory and writes
        // overlayRegionBuilder and, through ref, surfaceExtentList. The calling thread reads these
        // fields once the thread is no longer alive.
        overlayRegionBuilder = LayerSurface.BuildSiteImprovementRegions(CurrentProject, selectedSurfaceCategory, true, ref surfaceExtentList);
    }

    private RegionBuilder BuildRegionsWithProgress(Project project, LayerSurfaceCategory category, out bool cancelled)
    {
        cancelled = false;
        CYRAREX_ProgressBar.Cancelled = false;
        CYRAREX_ProgressBar.Title = AssemblyContext.GetResourceString("@Building_Site_Improvement_Regions;", true);
        CYRAREX_ProgressBar.Description = AssemblyContext.GetResourceString("@Search_progress;", true);
        // The shared results are cleared first, so a cancelled or empty build returns null instead
        // of an earlier builder.
        overlayRegionBuilder = null;
        surfaceExtentList = null;
        selectedSurfaceCategory = category;
        Thread thread = new Thread(BuildRegions);
        thread.Start();
        // Waits in 30 ms steps for the worker to report alive. It gives up after roughly 35
        // checks, about one second, so a thread that has already finished cannot hold the loop.
        int startTries = 33;
        while (!thread.IsAlive)
        {
            Thread.Sleep(30);
            int remaining = startTries;
            startTries = remaining - 1;
            if (remaining < 0)
            {
                break;
            }
        }

        // The progress value is simulated, not measured. Each 78 ms tick adds 1 until the value
        // passes 59.7, then 0.05, then 0.1 above 79.6 and 0.5 above 96, and the value stops
        // changing above 99. For example, reaching 60 takes 60 ticks, about 4.7 s, and going from
        // 60 to 79.6 takes about 392 ticks, roughly 30 s.
        double progress = 0.0;
        Thread.Sleep(72);
        while (thread.IsAlive)
        {
            Thread.Sleep(78);
            // On cancel, the worker is aborted and joined before the shared fields are reset, so
            // it cannot write results afterwards. The category choice and the location label are
            // also cleared.
            if (CYRAREX_ProgressBar.Cancelled)
            {
                thread.Abort();
                thread.Join();
                overlayRegionBuilder = null;
                surfaceExtentList = null;
                cancelled = true;
                ClearCategoryChoice();
                broadSurfaceXYLabel.Text = "";
                broadSurfaceXYLabel.Refresh();
                break;
            }

            // The value is truncated for display, so 59.95 shows as 59.
            CYRAREX_ProgressBar.SetProgress((int)progress);
            if (!(progress > 99.0))
            {
                if (progress > 96.0)
                {
                    progress += 0.5;
                }
                else if (progress > 79.6)
                {
                    progress += 0.1;
                }
                else if (progress > 59.7)
                {
                    progress += 0.05;
                }
                else
                {
                    progress += 1.0;
                }
            }
        }

        RegionBuilder result = overlayRegionBuilder;
        // The title is cleared on both the finished path and the cancelled path.
        CYRAREX_ProgressBar.Title = string.Empty;
        return result;
    }

    /// <summary>
    /// Returns null when the build was cancelled or produced nothing. Otherwise it replaces the
    /// marker overlay with one built from surfaceExtentList and reports the counts in
    /// broadSurfaceXYLabel.
    /// </summary>
    private RegionBuilder BuildRegionsAndMarkers(LayerSurfaceCategory category, out bool cancelled)
    {
        Project project = CurrentProject;
        RegionBuilder regionBuilder = BuildRegionsWithProgress(project, category, out cancelled);
        if (regionBuilder == null)
        {
            return null;
        }

        // The old overlay with this id is removed before a new bag with the same id is created and
        // added, so repeated builds do not stack markers.
        RemoveOverlay(ConstructionCommands_OverlayBag_IDforTextAlongMouseMove);
        int unmatchedCount = 0;
        int matchedCount = 0;
        _constructionCommandsOverlayBagDesign = new OverlayBag(ConstructionCommands_OverlayBag_IDforTextAlongMouseMove);
        // Locations with a concordance match get a red marker and count as matched. Identified
        // locations without a match get a blue marker and count as unmatched. Locations with any
        // other status are neither drawn nor counted.
        foreach (SiteImprovementLocation site in surfaceExtentList)
        {
            if (site.Status == ESiteImprovementLocationStatus.ConcordanceMatch)
            {
                matchedCount++;
                _constructionCommandsOverlayBagDesign.AddMarker(site.Point, GraphicMarkerTypes.I, System.Drawing.Color.Red.ToArgb(), string.Empty, System.Drawing.Color.Red.ToArgb(), 0.0, 1.0);
            }
            else if (site.Status == ESiteImprovementLocationStatus.Identified)
            {
                unmatchedCount++;
                _constructionCommandsOverlayBagDesign.AddMarker(site.Point, GraphicMarkerTypes.J, System.Drawing.Color.Blue.ToArgb(), string.Empty, System.Drawing.Color.Blue.ToArgb(), 0.0, 1.0);
            }
        }

        BrimetoOffice.TheOffice.MainWindow.AppViewManager.AddOverlayGeometry(new Guid[1] { DisplayWindow.HoopsPlanViewGUID }, _constructionCommandsOverlayBagDesign);

        // With no markers drawn, the label is left as it is and ranIdentifyUntilUnanimous keeps
        // its value.
        if (matchedCount <= 0 && unmatchedCount <= 0)
        {
            return regionBuilder;
        }

        // With 3 matched and 2 unmatched locations, the two formatted texts are joined by a comma.
        // With 0 matched, only the unmatched text is used.
        string message = string.Empty;
        if (matchedCount > 0)
        {
            message = string.Format(AssemblyContext.GetResourceString("@D_site_improvement_regions_have_concordance_matches;", true), matchedCount);
        }

        if (unmatchedCount > 0)
        {
            if (message.Length > 0)
            {
                message += ", ";
            }

            string text = string.Format(AssemblyContext.GetResourceString("@D_site_improvement_regions_have_no_concordance_matches;", true), unmatchedCount);
            message += text;
        }

        // After an add, the counts are appended to the existing label text. If that text is empty,
        // the label is not changed at all.
        if (ranIdentifyUntilUnanimous)
        {
            string labelText = broadSurfaceXYLabel.Text;
            if (labelText.Length > 0)
            {
                labelText = labelText + ", " + message;
                broadSurfaceXYLabel.Text = labelText;
            }
        }
        else
        {
            broadSurfaceXYLabel.Text = message;
        }

        // Reset here, so only the first rebuild after an add appends to the label.
        ranIdentifyUntilUnanimous = false;
        return regionBuilder;
    }

    /// <summary>
    /// Recursively draws each region as a solid polygon in _constructionCommandsOverlayBagText,
    /// coloured by its region id. Regions whose flattened outline has no id are not drawn, but
    /// their child regions are still visited.
    /// </summary>
    private void DrawRegions(ReadOnlyCollection<Region> regions, byte transparency, IModel3DCompSettings settings)
    {
        if (regions == null || regions.Count <= 0)
        {
            return;
        }

        int angle = 45;
        foreach (Region item in regions)
        {
            item.ClearCommonEdgeFlag();
            PolySeg polySeg = RegionFlattener.Flatten(item);
            if (polySeg != null)
            {
                uint regionId = GetRegionId(polySeg);
                if (regionId != 0)
                {
                    // The outline is linearized with the model's proximity tolerances, maximum
                    // segment length and an angle of 45, so that it can be passed on as a list of
                    // points.
                    PolySeg polySeg2 = polySeg.Linearize(settings.HorzProximityTolerance, settings.VertProximityTolerance, settings.MaximumSegmentLength, angle, null, false, 0);
                    List<Point3D> list = new List<Point3D>();
                    for (Node node = polySeg2.FirstNode; node != null; node = node.Next)
                    {
                        list.Add(node.Point);
                    }

                    // Maps transparency to an opacity percentage: 255 gives 0, 0 gives 100, and
                    // 128 gives 127/255*100 = 49.8, truncated to 49.
                    int percentage = (int)(Math.Abs(255 - transparency) / 255.0 * 100.0);
                    if (percentage > 255)
                    {
                        percentage = 255;
                    }

                    Color color = SISupport.GetColor(CurrentProject, regionId);
                    int argb = color.ToArgb();
                    _constructionCommandsOverlayBagText.AddPolygon(FillStyle.Solid, argb, argb, list.ToArray(), list.Count, Convert.ToByte(percentage));
                }
            }

            DrawRegions(item.ChildRegions(), transparency, settings);
        }
    }

    /// <summary>
    /// Looks up the improvement's material in the project's site improvement material collection.
    /// It returns null when there is no project, or when the id is zero or not in the collection.
    /// colorArgb starts as orange and becomes the material's colour. For a MiscArea whose first
    /// layer names a known construction material of type MaterialBase, colorArgb takes that
    /// material's colour instead. isTopsoil is true only for a TopsoilLandscape.
    /// </summary>
    private ISiteImprovementMaterial GetSiteImprovementMaterial(TakeoffSiteImprovement siteImprovement, out int colorArgb, out bool isTopsoil)
    {
        Color materialColor = Color.Orange;
        colorArgb = materialColor.ToArgb();
        isTopsoil = false;
        ISiteImprovementMaterial iSiteImprovementMaterial = null;
        Project project = CurrentProject;
        if (project == null)
        {
            return iSiteImprovementMaterial;
        }

        SiteImprovementMaterialCollection siteImprovementMaterialCollection = TakeoffSettings.ProvideSiteImprovementMaterialCollection(project);
        if (siteImprovement.MaterialProperties <= 0 || !siteImprovementMaterialCollection.Contains(siteImprovement.MaterialProperties))
        {
            return iSiteImprovementMaterial;
        }

        iSiteImprovementMaterial = (ISiteImprovementMaterial)siteImprovementMaterialCollection[siteImprovement.MaterialProperties];
        materialColor = ((IMaterial)iSiteImprovementMaterial).Color;
        colorArgb = materialColor.ToArgb();
        MiscArea miscArea = iSiteImprovementMaterial as MiscArea;
        TopsoilLandscape topsoilLandscape = iSiteImprovementMaterial as TopsoilLandscape;
        isTopsoil = topsoilLandscape != null;
        if (miscArea == null || miscArea.MaterialLayers == null || miscArea.MaterialLayers.Length == 0)
        {
            return iSiteImprovementMaterial;
        }

        uint material = miscArea.MaterialLayers[0].Material;
        if (material <= 0)
        {
            return iSiteImprovementMaterial;
        }

        ConstructionMaterialCollection constructionMaterialCollection = TakeoffSettings.ProvideConstructionMaterialCollection(project);
        if (!constructionMaterialCollection.Contains(material))
        {
            return iSiteImprovementMaterial;
        }

        if (constructionMaterialCollection[material] is MaterialBase materialBase)
        {
            materialColor = materialBase.Color;
            colorArgb = materialColor.ToArgb();
        }

        return iSiteImprovementMaterial;
    }

    /// <summary>
    /// Creates a TakeoffSiteImprovement in the plan view container, using the new-surface controls
    /// when isNew is true and the original-surface controls otherwise. It then reports the result
    /// in label1 and refreshes the regions.
    /// </summary>
    private void AddSiteImprovement(bool isNew)
    {
        TakeoffSiteImprovement takeoffSiteImprovement = (TakeoffSiteImprovement)CurrentProject.GetMemberContainer(MandatoryContainers.PlanViewContainer).Add(typeof(TakeoffSiteImprovement).GUID);
        takeoffSiteImprovement.Layer = ptLayerIdentified.SelectedSerialNumber();
        takeoffSiteImprovement.SurfaceLayerCategory = GetSelectedCategory();
        Point3D point;
        if (isNew)
        {
            point = ptBroadSurface.Coordinate;
        }
        else
        {
            point = ptOriginal.Coordinate;
        }

        takeoffSiteImprovement.Point0 = point;
        if (isNew)
        {
            ValueListItem valueListItem = (ValueListItem)selectMakeLabelByCombo.SelectedItem;
            takeoffSiteImprovement.MaterialProperties = (uint)valueListItem.DataValue;
            double depth = predominantSlopeHeight.Distance;
            // A depth is stored, and marked as measured, only when it is a number and its
            // magnitude is above 1E-07. Otherwise the default depth settings stay in place.
            if (!double.IsNaN(depth) && Math.Abs(depth) > 1E-07)
            {
                takeoffSiteImprovement.DepthAdjustment = depth;
                takeoffSiteImprovement.DepthAdjustmentMethod = TopsoilLandscapeDepthAdjustmentMethod.MEASURED;
            }

            takeoffSiteImprovement.Name = surfaceName.Text;
        }
        else
        {
            ValueListItem valueListItem2 = (ValueListItem)originalSurface.SelectedItem;
            takeoffSiteImprovement.MaterialProperties = (uint)valueListItem2.DataValue;
            takeoffSiteImprovement.Name = designSurfaceName.Text;
        }

        // Adding a topsoil material clears the topsoil replacement choice.
        ISiteImprovementMaterial iSiteImprovementMaterial = GetSiteImprovementMaterial(takeoffSiteImprovement, out int _, out bool isTopsoil);
        if (isTopsoil)
        {
            ClearTopsoilReplacement();
        }

        // The material name is used as the label only when the improvement's name is empty.
        string name = ((IMaterial)iSiteImprovementMaterial).Name;
        if (takeoffSiteImprovement.Name.Length > 0)
        {
            name = takeoffSiteImprovement.Name;
        }

        string message = string.Format(AssemblyContext.GetResourceString(isNew ? "@D_site_improvement_has_been_added;" : "@D_site_improvement_has_been_updated;", true), name);
        label1.Text = message;
        // Set before refreshing, so the counts from the next BuildRegionsAndMarkers call are
        // appended to broadSurfaceXYLabel rather than replacing it.
        ranIdentifyUntilUnanimous = true;
        RefreshRegions(layerSurfaceCategory);
    }
}
