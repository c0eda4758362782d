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
        private void CreateRegions(LayerSurfaceCategory layerSurfaceCategory)
        {
            if (bu == null)
                return;

            bool infinityDetected = false;

            if (sv == null)
            {
                sv = ae(layerSurfaceCategory, out infinityDetected);
                CreatePolylinesOnReference();
            }
            else if (sv.Regions().Count > 0)
            {
                LayerSurface.UpdateSiteImprovementRegions(bu, sv, layerSurfaceCategory);
                CreatePolylinesOnReference();
            }

            if (sv == null)
            {
                if (infinityDetected)
                {
                    an();
                    return;
                }
                else
                {
                    aw();
                    ra.SetError((Control)(rc.Groups[1].Expanded ? (Control)sf : (Control)rg),
                        AssemblyContext.GetResourceString("InconsistencyBetweenViews", true));
                    return;
                }
            }

            CreatePolylinesOnFace();
        }

        private void CreatePolylinesOnFace()
        {
            // This clears any previous graphics --
            p(sq);

            Project project = bu;
            if (project == null || sv == null)
                return;

            // We're going to create a sub-layer graphics on which to display our polylines.
            ss = new OverlayBag(sq);

            int argbPolygonColor = Color.Orange.ToArgb();
            if (EnvironmentGeneral.HighlightColor.ToArgb() == argbPolygonColor)
                argbPolygonColor = Color.Red.ToArgb();

            TraceRegion(project, argbPolygonColor, sv.Regions());

            if (rs.Checked)
            {
                CreateFreeEndPolyline(project);
            }

            IViewManager viewManager = BrimetoOffice.TheOffice.MainWindow.AppViewManager;
            viewManager.AddOverlayGeometry(new Guid[] { DisplayWindow.HoopsPlanViewGUID }, ss);
        }

        private void CreatePolylinesOnReference()
        {
            Project project = bu;

            p(sp);
            if (sv == null || project == null)
                return;

            su = new OverlayBag(sp);
            byte argbColor = 0;
            IModel3DCompSettings settings = Model3DCompSettings.ProvideSettingsObject((IProject)project);

            af(sv.Regions(), argbColor, settings);

            Brimeto.Vce.UI.Interfaces.IViewManager viewManager = BrimetoOffice.TheOffice.MainWindow.AppViewManager;
            viewManager.AddOverlayGeometry(new Guid[] { DisplayWindow.HoopsPlanViewGUID }, su);
        }

        // Loads freeend PolySeg lists into displayWindow graphices
        private void CreateFreeEndPolyline(Project project)
        {
            int argbColor = Color.Magenta.ToArgb();
            foreach (PolySeg freeEndPolyseg in sv.FreeEndList())
            {
                IModel3DCompSettings settings = Model3DCompSettings.ProvideSettingsObject((IProject)project);
                var linearizedFree = freeEndPolyseg.Linearize(settings.HorzProximityTolerance, settings.VertProximityTolerance, settings.MaximumSegmentLength, 10000, null, false, 0);

                List<Point3D> retnCoordinatesFree = new List<Point3D>();
                for (Brimeto.Vce.Geometry.PolySeg.Node.Node segment = linearizedFree.FirstNode; segment != null; segment = segment.Next)
                {
                    retnCoordinatesFree.Add(segment.Point);
                }

                if (retnCoordinatesFree.Count > 0)
                {
                    ss.AddPolyline(retnCoordinatesFree.ToArray(), argbColor, EnvironmentGeneral.LineThicknessScale);
                }
            }
        }

        // Trace out regions with Polyline in DisplayWindow view
        private void TraceRegion(Project project, int argbColor, ReadOnlyCollection<Region> regions)
        {
            foreach (Region region in regions)
            {
                PolySeg originalPolyseg = region.AreaPolyseg();
                IModel3DCompSettings settings = Model3DCompSettings.ProvideSettingsObject((IProject)project);
                var linearized = originalPolyseg.Linearize(settings.HorzProximityTolerance, settings.VertProximityTolerance, settings.MaximumSegmentLength, 10000, null, false, 0);

                List<Point3D> retnCoordinates = new List<Point3D>();
                for (Brimeto.Vce.Geometry.PolySeg.Node.Node segment = linearized.FirstNode; segment != null; segment = segment.Next)
                {
                    retnCoordinates.Add(segment.Point);
                }

                if (retnCoordinates.Count > 0)
                {
                    ss.AddPolyline(retnCoordinates.ToArray(), argbColor, EnvironmentGeneral.LineThicknessScale);
                }

                var childRegions = region.ChildRegions();
                if (childRegions.Count > 0)
                {
                    TraceRegion(project, argbColor, childRegions);
                }
            }
        }

        private List<TakeoffSiteImprovement> GetSurfaceMember(LayerSurfaceCategory layerSurfaceCategory = LayerSurfaceCategory.SiteImprove)
        {
            var surfaces = new List<TakeoffSiteImprovement>();

            var members = bu.GetMemberContainer(0);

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
        private void AddLayerNonSubgradeIfNotExist()
        {
            var materials = TakeoffSettings.ProvideSiteImprovementMaterialCollection(bu);

            foreach (object baseMaterial in materials)
            {
                if (baseMaterial is NonspecificSubgrade)
                    return;
            }

            ITransactionControl iTransactionControl = bu.TransactionManager;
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
            if (!DesignMode)
            {
                ValueListItem materialSelectedItem = null;
                if (rm.Items.Count > 0)
                {
                    materialSelectedItem = (ValueListItem)rm.SelectedItem;
                }
                ValueListItem inMaterialSelectedItem = null;
                if (sd.Items.Count > 0)
                {
                    inMaterialSelectedItem = (ValueListItem)sd.SelectedItem;
                }
                (rm).Items.Clear();
                sd.Items.Clear();

                var materials = TakeoffSettings.ProvideSiteImprovementMaterialCollection(bu);

                var strSite = AssemblyContext.GetResourceString("Selectsitetobeidentifiedexcavation", true);

                foreach (object baseMaterial in materials)
                {
                    if (!(baseMaterial is MiscArea))
                    {
                        if (!(baseMaterial is NonspecificSubgrade))
                            continue;

                        string innerName = MapLayers.GetMaterialName(baseMaterial as IMaterial);

                        ValueListItem innerItem = new ValueListItem(((IUnique)baseMaterial).SerialNumber, innerName);
                        sd.Items.Add(innerItem);
                        continue;
                    }

                    if (baseMaterial is TopsoilLandscape)
                    {
                        if (!ri.Checked)
                            continue;

                    }

                    string name = MapLayers.GetMaterialName(baseMaterial as IMaterial);

                    ValueListItem valueListItem = new ValueListItem(((IUnique)baseMaterial).SerialNumber, name);

                    (rm).Items.Add(valueListItem);

                }

                if (materialSelectedItem != null)
                {
                    materialSelectedItem = ar((uint)materialSelectedItem.DataValue);
                    if (materialSelectedItem != null)
                    {
                        (rm).SelectedItem = materialSelectedItem;
                    }
                }

                if (materialSelectedItem == null && (rm).Items.Count > 0)
                {
                    (rm).SelectedIndex = 0;
                }

                if (inMaterialSelectedItem != null)
                {
                    inMaterialSelectedItem = @as((uint)inMaterialSelectedItem.DataValue);
                    if (inMaterialSelectedItem != null)
                    {
                        sd.SelectedItem = inMaterialSelectedItem;
                    }
                }

                if (inMaterialSelectedItem == null && sd.Items.Count > 0)
                {
                    sd.SelectedIndex = 0;
                }

            }
        }

        private void UpdateLocationControls()
        {
            bool enable = true;

            if (rm.Items == null || rm.Items.Count == 0)
            {
                enable = false;
            }
            si.Visible = !enable;
            rl.Visible = enable;
            sj.Visible = enable;
            ro.Visible = enable;
            rg.Visible = enable;
            rn.Visible = enable;
            rm.Visible = enable;
            sk.Visible = enable;
        }

        /// <summary>
        /// Find the active surface region or its child region that includes X/Y coordinate of B.
        /// </summary>
        /// <param name="regions">a list of surface regions that support 3D faces</param>
        /// <param name="b">the X/Y coordinate to get the region for</param>
        /// <returns>the active surface region or its child region that includes X/Y coordinate of B</returns>
        private Region GetInteriorRegionFromPoint(IEnumerable<Region> regions, Point3D b)
        {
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
