/*
 * Builds the site regions, outlines them as overlay polylines in the plan view, and fills the
 * material combo boxes that drive region identification. CreateRegions either creates the shared
 * builder through BuildRegionsAndMarkers or feeds the existing builder to
 * LayerSurface.UpdateSiteImprovementRegions. It then draws the reference overlay and the face
 * overlay from that builder. Each drawing method removes its overlay by ID, makes a fresh
 * OverlayBag field, fills it and hands it to the view manager for the plan view only. TraceRegion
 * and CreateFreeEndPolyline write into the face bag, so they only work after CreatePolylinesOnFace
 * has created it.
 */
namespace Takeoff.UI
{
    using System;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using System.Diagnostics;
    using System.Linq;
    using System.Linq.Expressions;
    using System.Windows.Forms;
    using System.Resources;
    using System.Drawing;
    using Infragistics.Win;
    using Infragistics.Win.UltraWinExplorerBar;
    using Brimeto.Vce.Core;
    using Brimeto.Vce.Core.Components;
    using Brimeto.Vce.Data.Construction.Materials;
    using Brimeto.Vce.Geometry;
    using Brimeto.Vce.Geometry.Point;
    using Brimeto.Vce.Geometry.PolySeg;
    using Brimeto.Vce.Geometry.Region;
    using Brimeto.Vce.Gem;
    using Brimeto.Vce.Interfaces.Client;
    using Brimeto.Vce.Interfaces.Construction;
    using Brimeto.Vce.Interfaces.Core;
    using Brimeto.Vce.Interfaces.SnapIn;
    using Brimeto.Vce.GraphicsEngine;
    using Brimeto.Vce.Units;
    using Brimeto.Vce.UI.Controls;
    using Brimeto.Vce.UI.Interfaces;
    using Brimeto.Vce.UI.Options;
    using Brimeto.Vce.UI.UIManager;
    using Brimeto.Vce.Utility;
    using Takeoff.Reports;
    using Region = Brimeto.Vce.Geometry.Region.Region;

    public partial class IdentifySiteRegionsUI : global::Brimeto.Vce.UI.BaseCommands.CommandUI
    {
        /// <summary>
        /// A builder is created only when none exists. An existing builder is pushed to the project
        /// only while it holds at least one region; an existing builder with zero regions is
        /// neither rebuilt nor updated, but its face outlines are still redrawn.
        /// </summary>
        private void CreateRegions(LayerSurfaceCategory layerSurfaceCategory)
        {
            if (CurrentProject == null)
                return;

            // Only BuildRegionsAndMarkers can set this flag, so it stays false on the update path.
            bool infinityDetected = false;

            if (builder == null)
            {
                // The reference overlay is refreshed even if the build failed:
                // CreatePolylinesOnReference removes the old overlay before it checks for a null
                // builder.
                builder = BuildRegionsAndMarkers(layerSurfaceCategory, out infinityDetected);
                CreatePolylinesOnReference();
            }
            else if (builder.Regions().Count > 0)
            {
                LayerSurface.UpdateSiteImprovementRegions(CurrentProject, builder, layerSurfaceCategory);
                CreatePolylinesOnReference();
            }

            // The builder can be null here only when the build just above returned null, because
            // the update branch requires a non-null builder.
            if (builder == null)
            {
                // An infinity result only clears the error display. Any other failure also clears
                // the regions and shows an error.
                if (infinityDetected)
                {
                    ClearErrors();
                    return;
                }
                else
                {
                    ClearRegions();
                    // The error icon is anchored to ptBroadSurface when the second explorer bar
                    // group is expanded, otherwise to ptOriginal.
                    statusProvider.SetError((Control)(explorerBar.Groups[1].Expanded ? (Control)ptBroadSurface : (Control)ptOriginal),
                        AssemblyContext.GetResourceString("InconsistencyBetweenViews", true));
                    return;
                }
            }

            // Reached whenever a builder exists, whether it was just built, just updated or left
            // unchanged.
            CreatePolylinesOnFace();
        }

        private void CreatePolylinesOnFace()
        {
            // This clears any previous graphics --
            RemoveOverlay(ConstructionCommands_OverlayBag_IDforHighlightingMousePosition);

            // The old overlay is already gone at this point, so an early return leaves the view
            // with no face outlines.
            Project project = CurrentProject;
            if (project == null || builder == null)
                return;

            // We're going to create a sub-layer graphics on which to display our polylines.
            _constructionCommandsOverlayBagExist = new OverlayBag(ConstructionCommands_OverlayBag_IDforHighlightingMousePosition);

            // Region outlines use orange, or red when the user's highlight color is orange, so the
            // outlines stay distinct from highlighting.
            int argbPolygonColor = Color.Orange.ToArgb();
            if (EnvironmentGeneral.HighlightColor.ToArgb() == argbPolygonColor)
                argbPolygonColor = Color.Red.ToArgb();

            // TraceRegion recurses into child regions, so nested regions are outlined in the same
            // color.
            TraceRegion(project, argbPolygonColor, builder.Regions());

            // Free-end polylines from the builder are added only while the alignment-features box
            // is checked.
            if (checkAlignmentFeatures.Checked)
            {
                CreateFreeEndPolyline(project);
            }

            IViewManager viewManager = BrimetoOffice.TheOffice.MainWindow.AppViewManager;
            viewManager.AddOverlayGeometry(new Guid[] { DisplayWindow.HoopsPlanViewGUID }, _constructionCommandsOverlayBagExist);
        }

        /// <summary>
        /// Draws the builder's regions into the selected-entities overlay bag. Project tolerance
        /// settings are fetched once and passed to DrawRegions.
        /// </summary>
        private void CreatePolylinesOnReference()
        {
            Project project = CurrentProject;

            RemoveOverlay(ConstructionCommands_OverlayBag_IDforSelectedEntities);
            if (builder == null || project == null)
                return;

            _constructionCommandsOverlayBagText = new OverlayBag(ConstructionCommands_OverlayBag_IDforSelectedEntities);
            byte argbColor = 0;
            IModel3DCompSettings settings = Model3DCompSettings.ProvideSettingsObject((IProject)project);

            DrawRegions(builder.Regions(), argbColor, settings);

            Brimeto.Vce.UI.Interfaces.IViewManager viewManager = BrimetoOffice.TheOffice.MainWindow.AppViewManager;
            viewManager.AddOverlayGeometry(new Guid[] { DisplayWindow.HoopsPlanViewGUID }, _constructionCommandsOverlayBagText);
        }

        // Loads freeend PolySeg lists into displayWindow graphices
        private void CreateFreeEndPolyline(Project project)
        {
            // Free ends are drawn in magenta, apart from the orange or red region outlines in the
            // same bag.
            int argbColor = Color.Magenta.ToArgb();
            foreach (PolySeg freeEndPolyseg in builder.FreeEndList())
            {
                IModel3DCompSettings settings = Model3DCompSettings.ProvideSettingsObject((IProject)project);
                // Curved segments are flattened to straight points using the project's horizontal
                // and vertical proximity tolerances and its maximum segment length.
                var linearizedFree = freeEndPolyseg.Linearize(settings.HorzProximityTolerance, settings.VertProximityTolerance, settings.MaximumSegmentLength, 10000, null, false, 0);

                List<Point3D> retnCoordinatesFree = new List<Point3D>();
                // The linearized polyseg is a linked list of nodes; walking from FirstNode through
                // Next collects every vertex in order.
                for (Brimeto.Vce.Geometry.PolySeg.Node.Node segment = linearizedFree.FirstNode; segment != null; segment = segment.Next)
                {
                    retnCoordinatesFree.Add(segment.Point);
                }

                // An empty point list adds no polyline to the bag.
                if (retnCoordinatesFree.Count > 0)
                {
                    _constructionCommandsOverlayBagExist.AddPolyline(retnCoordinatesFree.ToArray(), argbColor, EnvironmentGeneral.LineThicknessScale);
                }
            }
        }

        // Trace out regions with Polyline in DisplayWindow view
        private void TraceRegion(Project project, int argbColor, ReadOnlyCollection<Region> regions)
        {
            // Depth first: each region's outline is added before the outlines of its children,
            // then the same pass runs on the child collection.
            foreach (Region region in regions)
            {
                PolySeg originalPolyseg = region.AreaPolyseg();
                IModel3DCompSettings settings = Model3DCompSettings.ProvideSettingsObject((IProject)project);
                // The flattening parameters match CreateFreeEndPolyline, so region outlines and
                // free ends come out at the same resolution.
                var linearized = originalPolyseg.Linearize(settings.HorzProximityTolerance, settings.VertProximityTolerance, settings.MaximumSegmentLength, 10000, null, false, 0);

                List<Point3D> retnCoordinates = new List<Point3D>();
                for (Brimeto.Vce.Geometry.PolySeg.Node.Node segment = linearized.FirstNode; segment != null; segment = segment.Next)
                {
                    retnCoordinates.Add(segment.Point);
                }

                if (retnCoordinates.Count > 0)
                {
                    _constructionCommandsOverlayBagExist.AddPolyline(retnCoordinates.ToArray(), argbColor, EnvironmentGeneral.LineThicknessScale);
                }

                var childRegions = region.ChildRegions();
                if (childRegions.Count > 0)
                {
                    TraceRegion(project, argbColor, childRegions);
                }
            }
        }

        /// <summary>
        /// Collects the members of member container 0 that are TakeoffSiteImprovement objects whose
        /// SurfaceLayerCategory equals the argument, which defaults to SiteImprove. Other member
        /// types are skipped. The result is an empty list when nothing matches. CurrentProject is
        /// used without a null check.
        /// </summary>
        private List<TakeoffSiteImprovement> GetSurfaceMember(LayerSurfaceCategory layerSurfaceCategory = LayerSurfaceCategory.SiteImprove)
        {
            var surfaces = new List<TakeoffSiteImprovement>();

            var members = CurrentProject.GetMemberContainer(0);

            foreach (var snapInBase in members)
            {
                var surfaceLayer = snapInBase as TakeoffSiteImprovement;

                if (surfaceLayer == null)
                    continue;

                if (layerSurfaceCategory != surfaceLayer.SurfaceLayerCategory)
                    continue;

                surfaces.Add(surfaceLayer);
            }

            return surfaces;
        }
        /// <summary>
        /// Returns as soon as any NonspecificSubgrade is found in the site-improvement material
        /// collection. Otherwise it adds two such materials under one undoable document command.
        /// </summary>
        private void AddLayerNonSubgradeIfNotExist()
        {
            var materials = TakeoffSettings.ProvideSiteImprovementMaterialCollection(CurrentProject);

            foreach (object baseMaterial in materials)
            {
                if (baseMaterial is NonspecificSubgrade)
                    return;
            }

            ITransactionControl iTransactionControl = CurrentProject.TransactionManager;
            // The begin mark precedes the transaction and the end mark follows the using block, so
            // both additions form a single command named after the command caption.
            iTransactionControl.AddBeginMark(CommandGranularity.DOCUMENT, Command.Caption);
            using (TransactMethodCall transactMethodCall = new TransactMethodCall((ITransactionCollector)iTransactionControl))
            {
                var userCategory = AssemblyContext.GetResourceString("Material", true);

                //Non-specific layer
                var nonSpecificLayer = materials.Add(typeof(NonspecificSubgrade)) as NonspecificSubgrade;
                nonSpecificLayer.Name = AssemblyContext.GetResourceString("NonspecificSubgrade", true);
                nonSpecificLayer.UserCategory = userCategory;
                nonSpecificLayer.Cost = 0;
                nonSpecificLayer.OffsetIsVertical = true;
                nonSpecificLayer.ShowAsSlope = false;

                var nonSpecificFillLayer = materials.Add(typeof(NonspecificSubgrade)) as NonspecificSubgrade;
                nonSpecificFillLayer.Name = AssemblyContext.GetResourceString("NonspecificSubgrade", true);
                nonSpecificFillLayer.UserCategory = userCategory;
                nonSpecificFillLayer.Cost = 0;
                nonSpecificFillLayer.OffsetIsVertical = false;
                nonSpecificFillLayer.ShowAsSlope = true;

                transactMethodCall.Commit();
            }
            iTransactionControl.AddEndMark(CommandGranularity.DOCUMENT);
        }

        /// <summary>
        /// Loads site-layers into comboboxes.
        /// </summary>
        private void LoadLayers()
        {
            // Combo contents come from the project's materials, so nothing is loaded in the
            // designer.
            if (!DesignMode)
            {
                // The current selections are captured before the lists are cleared so they can be
                // restored by serial number afterwards.
                ValueListItem materialSelectedItem = null;
                if (originalSurface.Items.Count > 0)
                {
                    materialSelectedItem = (ValueListItem)originalSurface.SelectedItem;
                }
                ValueListItem inMaterialSelectedItem = null;
                if (selectMakeLabelByCombo.Items.Count > 0)
                {
                    inMaterialSelectedItem = (ValueListItem)selectMakeLabelByCombo.SelectedItem;
                }
                (originalSurface).Items.Clear();
                selectMakeLabelByCombo.Items.Clear();

                var materials = TakeoffSettings.ProvideSiteImprovementMaterialCollection(CurrentProject);

                var strSite = AssemblyContext.GetResourceString("Selectsitetobeidentifiedexcavation", true);

                // Only MiscArea materials go to originalSurface, and only NonspecificSubgrade
                // materials go to selectMakeLabelByCombo; all other materials are skipped.
                foreach (object baseMaterial in materials)
                {
                    if (!(baseMaterial is MiscArea))
                    {
                        if (!(baseMaterial is NonspecificSubgrade))
                            continue;

                        string innerName = MapLayers.GetMaterialName(baseMaterial as IMaterial);

                        // The item's data value is the material serial number, which the restore
                        // step later casts back to uint.
                        ValueListItem innerItem = new ValueListItem(((IUnique)baseMaterial).SerialNumber, innerName);
                        selectMakeLabelByCombo.Items.Add(innerItem);
                        continue;
                    }

                    // Only MiscArea materials reach this check. Those that are TopsoilLandscape
                    // are listed only while design is checked, so toggling design and reloading
                    // adds or removes them.
                    if (baseMaterial is TopsoilLandscape)
                    {
                        if (!design.Checked)
                            continue;

                    }

                    string name = MapLayers.GetMaterialName(baseMaterial as IMaterial);

                    ValueListItem valueListItem = new ValueListItem(((IUnique)baseMaterial).SerialNumber, name);

                    (originalSurface).Items.Add(valueListItem);

                }

                if (materialSelectedItem != null)
                {
                    // The saved item is replaced by the matching item in the rebuilt list. If that
                    // material is gone, the lookup yields null and the first entry is selected
                    // instead.
                    materialSelectedItem = FindOriginalSurfaceItem((uint)materialSelectedItem.DataValue);
                    if (materialSelectedItem != null)
                    {
                        (originalSurface).SelectedItem = materialSelectedItem;
                    }
                }

                if (materialSelectedItem == null && (originalSurface).Items.Count > 0)
                {
                    (originalSurface).SelectedIndex = 0;
                }

                if (inMaterialSelectedItem != null)
                {
                    // Same restore rule as for originalSurface: reselect by serial number, else
                    // fall back to index 0 when the list is not empty.
                    inMaterialSelectedItem = FindMakeLabelByItem((uint)inMaterialSelectedItem.DataValue);
                    if (inMaterialSelectedItem != null)
                    {
                        selectMakeLabelByCombo.SelectedItem = inMaterialSelectedItem;
                    }
                }

                if (inMaterialSelectedItem == null && selectMakeLabelByCombo.Items.Count > 0)
                {
                    selectMakeLabelByCombo.SelectedIndex = 0;
                }

            }
        }

        /// <summary>
        /// With no original-surface entries, only labelDesign is shown and the location controls
        /// are hidden; with at least one entry this is reversed.
        /// </summary>
        private void UpdateLocationControls()
        {
            bool enable = true;

            if (originalSurface.Items == null || originalSurface.Items.Count == 0)
            {
                enable = false;
            }
            labelDesign.Visible = !enable;
            makeOthers.Visible = enable;
            label3.Visible = enable;
            highlightedLabel.Visible = enable;
            ptOriginal.Visible = enable;
            labelExisting.Visible = enable;
            originalSurface.Visible = enable;
            designSurfaceName.Visible = enable;
        }

        /// <summary>
        /// Find the active surface region or its child region that includes X/Y coordinate of B.
        /// </summary>
        /// <param name="regions">a list of surface regions that support 3D faces</param>
        /// <param name="b">the X/Y coordinate to get the region for</param>
        /// <returns>the active surface region or its child region that includes X/Y coordinate of B</returns>
        private Region GetInteriorRegionFromPoint(IEnumerable<Region> regions, Point3D b)
        {
            // Only the first top-level region whose outline strictly contains the point is
            // explored, and later siblings are not tested. A point exactly on a boundary is not
            // INTERIOR, so it matches no region. For example, a point inside child C of region A
            // returns C; a point inside A but outside all its children returns A; a point outside
            // every region returns null.
            Region regionFound = null;

            foreach (var item in regions)
            {
                if (item.AreaPolyseg().PointInPolyseg(b) == Poly2DLocation.INTERIOR)
                {
                    regionFound = GetInteriorRegionFromPoint(item.ChildRegions(), b);
                    return regionFound ?? item;
                }
            }

            return null;
        }
    }
}
