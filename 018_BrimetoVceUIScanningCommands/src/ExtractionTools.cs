/*
 * Provides helper operations for rule-driven scanning extraction in the desktop UI: finding,
 * creating, activating and centering 3D, plan and slicer views; screen-space proximity tests;
 * locking and unlocking the UI; and building point clouds and fence filters from the SDE engine.
 * Most view helpers go through GetView, GetPlanView and GetViewCache, which pick the first
 * matching window from the view manager and read its HoopsViewCache. The only instance state is
 * _rulesetView, a single side-by-side 3D view that VisualizeSpecificRegion creates lazily and that
 * its Disposed handler clears. ShowCuttingPlaneView, GetCuttingPlane, SnapToPlane and
 * CloseCuttingPlane find a named projection plane and the slicer view by name and view state.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using Infragistics.Win.UltraWinTabbedMdi;
using Brimeto.Vce.Core;
using Brimeto.Vce.Core.Components;
using Brimeto.Vce.Core.Transactions;
using Brimeto.Vce.Data;
using Brimeto.Vce.Data.MobileMapping;
using Brimeto.Vce.Data.MobileMapping.Traceability;
using Brimeto.Vce.Data.ProjectionPlanes;
using Brimeto.Vce.Data.Scanning;
using Brimeto.Vce.FeatureExtraction;
using Brimeto.Vce.Geometry;
using Brimeto.Vce.Geometry.PolySeg;
using Brimeto.Vce.GraphicsEngineHoops;
using Brimeto.Vce.Graphics;
using Brimeto.Vce.Interfaces.Client;
using Brimeto.Vce.Interfaces.Core;
using Brimeto.Vce.Interfaces.ExternalObject;
using Brimeto.Vce.Interfaces.PointCloud;
using Brimeto.Vce.Interfaces.PointCloudIntegration;
using Brimeto.Vce.Interfaces.SnapIn;
using Brimeto.Vce.Scanning.SDEIntegration.Rendering;
using Brimeto.Vce.UI;
using Brimeto.Vce.UI.BaseCommands;
using Brimeto.Vce.UI.Controls;
using Brimeto.Vce.UI.Controls.AttributeMapping;
using Brimeto.Vce.UI.HoopsControls;
using Brimeto.Vce.UI.Interfaces;
using Brimeto.Vce.UI.ScanningCommands.DataExtraction;
using Brimeto.Vce.UI.ScanningCommands.Views;
using Brimeto.Vce.UI.UIManager;
using Brimeto.Vce.UI.Wpf.Extensions;
using Brimeto.Vce.Utils;
using AttributeMapper = Brimeto.Vce.UI.Controls.AttributeMapping.AttributeMapper;
using GetFeatureCode = Brimeto.Vce.UI.Controls.AttributeMapping.GetFeatureCode;
using AttributeMapping = Brimeto.Vce.UI.Controls.AttributeMapping;
using Cloud = Brimeto.Sde.Cloud;
using CloudId = Brimeto.Sde.CloudId;
using Database = Brimeto.Sde.Database;
using ScanId = Brimeto.Sde.ScanId;
using SdePointSource = Brimeto.Sde.SdePointSource;
using SdeCloudSubtractionOperator = Brimeto.Sde.SdeCloudSubtractionOperator;
using PointUV = Brimeto.Sde.PointUV;
using Camera = Brimeto.Sde.Camera;
using FilterByFence = Brimeto.Sde.FilterByFence;
using PostWaitCursor = Brimeto.Vce.UI.Controls.PostWaitCursor;
using Form = System.Windows.Forms.Form;
using IViewSupportsCursor = Brimeto.Sdk.Interfaces.UI.IViewSupportsCursor;
using IExecuteCommandProcessor = Brimeto.Sdk.UI.IExecuteCommandProcessor;
using IClientSupport = Brimeto.Sdk.UI.IClientSupport;
using IEngineHost = Brimeto.Sdk.UI.IEngineHost;
using IFeatureCodesEditControl = Brimeto.Sdk.UI.IFeatureCodesEditControl;
using static Brimeto.Vce.Core.GlobalSelection;
using static Brimeto.Vce.UI.UIManager.BrimetoOffice;

namespace Brimeto.Vce.UI.ScanningCommands
{
    /// <summary>
    /// ExtractionTools implements the methods to be re-used in APL rules in the future or already.
    /// </summary>
    public partial class ExtractionTools : IExtractionTools
    {
        #region CYRAREX Tools

        /// <summary>
        /// Ruleset View Window
        /// </summary>
        private IViewWindow _rulesetView;

        /// <summary>
        /// Get ending points to simulate lines drawn by dashes
        /// </summary>
        /// <param name="points"></param>
        /// <param name="dashLength"></param>
        /// <param name="lastLinePoint"></param>
        /// <returns></returns>
        public IEnumerable<Point3D> GetDashEndPoints(List<Point3D> points, double dashLength, Point3D lastLinePoint = default(Point3D))
        {
            // lineVector carries the direction of the segment that arrives at the previous point,
            // so each point's first dash end is placed backwards along the earlier segment.
            UnitVector3D lineVector = new UnitVector3D();
            var dashPoints = new List<Point3D>();
            // When lastLinePoint equals Point3D.Zero, points[1] is used instead, so in that case
            // the list must hold at least two points.
            lastLinePoint = lastLinePoint.Equals(Point3D.Zero)
                ? points[1]
                : lastLinePoint;

            // Each input point yields exactly two output points, so the result is twice as long as
            // the input, ordered as before-end then after-end for each point.
            for (var i = 0; i < points.Count; i++)
            {
                var firstPoint = i == 0;
                // The first point has no predecessor, so its direction is taken from the point
                // towards lastLinePoint; each later point uses the segment arriving from the
                // previous point.
                var estimatedLineVector = firstPoint
                    ? -(points[i] - lastLinePoint)
                    : points[i] - points[i - 1];

                // This uses the direction from the earlier iteration, and for i = 0 it still holds
                // its initial value. For points (0,0) and (10,0) with dash length 2, the ends come
                // out as point 0 shifted by the initial vector, then (1,0), (9,0) and (11,0).
                dashPoints.Add(points[i] - lineVector * dashLength / 2);
                // The raw difference is normalised, so the half dash offsets do not depend on how
                // far apart the points are.
                lineVector = estimatedLineVector.ToUnitVector3D();
                dashPoints.Add(points[i] + lineVector * dashLength / 2);
            }

            return dashPoints;
        }
        /// <inheritdoc />
        public bool PointsAreNear(Point3D selection, List<Point3D> points, out int index)
        {
            // index stays -1 whenever false is returned, including when no view can be resolved.
            index = -1;

            // Uses the first non-station 3D view, or else the first non-slicer plan view, and
            // creates a plan view when neither exists.
            var currentView = (GetView(false) ?? GetPlanView(true)) as IHoopsView;

            if (currentView == null) return false;
            // The 10.0 tolerance is passed to the overload below, which reads it as millimetres on
            // screen; the first matching point wins.
            if (GetViewCache(currentView, out _, out var view)) {

                for (var j = 0; j < points.Count; j++)
                    if (PointsAreNear((IViewSupportsCursor)view, selection, points[j], 10.0))
                    {
                        index = j;
                        return true;
                    }
            }

            return false;
        }

        /// <inheritdoc />
        public bool PointsAreNear(IViewSupportsCursor view, Point3D a, Point3D b, double squareSize = 10.0)
        {
            // Converts the tolerance from millimetres to pixels using the active view's DPI and
            // 25.4 mm per inch, truncating. 10 mm at 96 DPI gives 37.79, so delta is 37 px. The
            // DPI comes from the active view cache, not from the view that was passed in.
            var delta = (int)(squareSize * GetActiveViewCache().ScreenDPI / 25.4);

            var screenCoordinatesA = view.TransformWorldToScreen(a);
            var screenCoordinatesB = view.TransformWorldToScreen(b);

            // The tolerance is a square and not a circle: both the X and the Y screen distance
            // must be within delta, so a diagonal offset of 37 px on each axis still counts as
            // near.
            var horizontalOverlap = Math.Abs(screenCoordinatesA.X - screenCoordinatesB.X) <= delta;
            var verticalOverlap = Math.Abs(screenCoordinatesA.Y - screenCoordinatesB.Y) <= delta;

            return horizontalOverlap && verticalOverlap;
        }

        /// <inheritdoc />
        public bool NearPoint(IViewSupportsCursor view, List<Point3D> points, Point3D target, out int index, double squareSize = 10)
        {
            // Returns the first point within the square tolerance of target, with index -1 and
            // false when none matches or the list is empty.
            index = -1;
            for (var j = 0; j < points.Count; j++)
                if (PointsAreNear(view, target, points[j], squareSize))
                {
                    index = j;
                    return true;
                }

            return false;
        }

        /// <inheritdoc />
        public bool PointIsOffScreen(IHoopsView currentView, Point3D pnt)
        {
            // When the view has no 3D or plan view cache, the point is treated as on screen, so
            // callers do not recenter.
            if (GetViewCache(currentView, out _, out var view))
            {
                // Points lying exactly on an edge (X equal to Width, or 0) count as on screen,
                // because the comparisons are strict.
                var screenPoint = view.TransformWorldToScreen(pnt);

                //Check if point is off screen.
                return screenPoint.X > view.Width ||
                       screenPoint.Y < 0 ||
                       screenPoint.X < 0 ||
                       screenPoint.Y > view.Height;
            }
            return false;
        }

        /// <inheritdoc />
        public double DistanceBetween(Point3D a, Point3D b)
        {
            return Point3D.Distance(ref a, ref b);
        }

        /// <inheritdoc />
        public Point3D MiddleBetween(Point3D a, Point3D b)
        {
            // Averages the coordinates: (a + b) / 2, so (0,0,0) and (4,2,6) give (2,1,3).
            return ((a + b).ToVector3D() / 2.0).ToPoint3D();
        }

        /// <inheritdoc />
        public void DisableWholeUIExceptCommand()
        {
            // All dock panes and the toolbar are disabled first, and then only the ruleset-running
            // pane is turned back on. Reversing these two steps would leave that pane disabled
            // too.
            DisableEnableUI(false);
            var command = "SBC_REG_RULESET_RUNNING";

            // The indexer is keyed by the pane's command string, so this pane must already be
            // registered under exactly that key.
            TheOffice.MainWindow.AppDockManager.ControlPanes[command].Control.Enabled = true;
            // The active view stays enabled so the user can still watch it. Every view, the active
            // one included, loses CanClose.
            DisableEnableMDIChildForms(false, TheOffice.MainWindow.AppViewManager.ActiveView as Form);

        }

        /// <inheritdoc />
        public void EnableWholeUI()
        {
            // Re-enables every dock pane and the toolbar, including panes that were disabled
            // before DisableWholeUIExceptCommand ran.
            DisableEnableUI(true);

            // Enables every view form directly; the call below repeats this and also restores
            // CanClose on each view.
            TheOffice.MainWindow.AppViewManager.Views.ForEach(view => ((Form)view).Enabled = true);
            DisableEnableMDIChildForms(true);
        }

        /// <summary>
        /// Shared by the disable and enable paths, so both always touch the same set of panes plus
        /// the main toolbar.
        /// </summary>
        private void DisableEnableUI(bool value)
        {
            for (int i = 0; i < TheOffice.MainWindow.AppDockManager.ControlPanes.Count; i++)
                TheOffice.MainWindow.AppDockManager.ControlPanes[i].Control.Enabled = value;

            TheOffice.MainWindow.AppToolbar.Enabled = value;
        }

        /// <summary>
        /// except is compared by reference; a null except means no form is skipped. CanClose is set
        /// on every view regardless of except.
        /// </summary>
        private void DisableEnableMDIChildForms(bool value, Form except = null)
        {
            foreach (var view in TheOffice.MainWindow.AppViewManager.Views)
            {
                if ((object)view != except)
                    ((Form)view).Enabled = value;

                view.CanClose = value;
            }
        }

        /// <inheritdoc />
        public static Form GetCurrentView()
        {
            // Returns null when there is no active view or when it is not a WinForms Form.
            return TheOffice.MainWindow.AppViewManager.ActiveView as Form;
        }

        /// <inheritdoc />
        public Form CurrentView()
        {
            return GetCurrentView();
        }

        /// <inheritdoc />
        public List<IPointCloudRegion> GetVisibleRegions()
        {
            var currentViewCache = GetActiveViewCache();

            var all = currentViewCache.GetVisibleRegions();
            // The view cache returns tuples; only the region element (Item1) is kept.
            return all.Select(x => x.Item1).ToList();
        }

        /// <inheritdoc />
        public List<uint> GetVisibleScansSerialNumbers()
        {
            // Throws if no view cache can be found, because GetActiveViewCache returns null in
            // that case.
            return GetActiveViewCache().GetVisibleScans();
        }

        /// <inheritdoc />
        public (double minX, double minY, double maxX, double maxY) GetMinMaxXY(IEnumerable<PolySeg> polySegs, double buffer = 0.0)
        {
            // Starts from the int extremes, so an empty input returns (int.MaxValue - buffer,
            // int.MaxValue - buffer, int.MinValue + buffer, int.MinValue + buffer).
            double minX = int.MaxValue, minY = int.MaxValue, maxX = int.MinValue, maxY = int.MinValue;

            foreach (var p in polySegs)
            {
                var ptMinX = p.BoundingBox.ptMin.X;
                var ptMinY = p.BoundingBox.ptMin.Y;
                var ptMaxX = p.BoundingBox.ptMax.X;
                var ptMaxY = p.BoundingBox.ptMax.Y;

                // Only X and Y of each bounding box are used; Z is ignored.
                if (ptMinX < minX) minX = ptMinX;
                if (ptMinY < minY) minY = ptMinY;
                if (ptMaxX > maxX) maxX = ptMaxX;
                if (ptMaxY > maxY) maxY = ptMaxY;
            }

            // The buffer widens every side. Boxes (0,0)-(2,3) and (1,-1)-(4,2) with buffer 0.5
            // give (-0.5, -1.5, 4.5, 3.5).
            return (minX - buffer, minY - buffer, maxX + buffer, maxY + buffer);
        }

        /// <summary>
        /// Get current HoopsView Cache
        /// </summary>
        /// <returns></returns>
        public static HoopsViewCache GetActiveViewCache()
        {
            // The active view's cache is used only if that view is the first 3D view or the first
            // plan view as GetView and GetPlanView choose them; any other active window falls
            // through to the plan-view path.
            HoopsViewCache currentViewCache;

            var currentViewForm = GetCurrentView() as IHoopsView;
            if (currentViewForm != null)
            {
                // A second 3D window that is active does not match here, because GetView(false)
                // returns only the first non-station 3D view.
                if (currentViewForm == GetPlanView(false) || currentViewForm == GetView(false))
                {
                    if (GetViewCache(currentViewForm, out currentViewCache, out _))
                        return currentViewCache;
                }
            }

            // Fallback: the first non-slicer plan view, created on demand, so calling this can
            // open a new plan window.
            currentViewForm = GetPlanView(true) as IHoopsView;

            if (GetViewCache(currentViewForm, out currentViewCache, out _))
                return currentViewCache;

            return null;
        }

        /// <summary>
        /// Visualize specific region
        /// </summary>
        /// <param name="serialNumbers"></param>
        /// <param name="viewname"></param>
        /// <param name="copyViewState"></param>
        /// <param name="onViewClose"></param>
        /// <returns></returns>
        public Action VisualizeSpecificRegion(uint[] serialNumbers, string viewname, bool copyViewState = false, Action onViewClose = null)
        {
            // Only one ruleset view exists at a time. Later calls reuse it, so viewname and
            // onViewClose count only on the call that creates it.
            if (_rulesetView == null)
            {
                // The Disposed handler attached to the new window runs the caller's close callback
                // and clears the field, so the next call builds a fresh window.
                _rulesetView = ((IViewWindowManager)TheOffice.MainWindow.AppViewManager).AddViewWindow(DisplayWindow.Hoops3DViewGUID);
                ((Hoops3dView)((IHoopsView)_rulesetView).View).Disposed += (a, b) =>
                {
                    onViewClose?.Invoke();
                    _rulesetView = null;
                };
                ((Form)_rulesetView).Text = viewname;

                // Renames the active tab, which is the newly added view, and moves it into a new
                // vertical group after the first group so it sits side by side with the existing
                // views.
                UltraTabbedMdiManager mdiManager = TheOffice.MainWindow.AppMdiManager;
                mdiManager.ActiveTab.Text = viewname;
                mdiManager.ActiveTab.MoveToNewGroup(mdiManager.TabGroups[0], Infragistics.Win.RelativePosition.After, System.Windows.Forms.Orientation.Vertical);
            }

            // The ruleset view must be active before SBC_PLAY runs below, since command processing
            // works on the active view.
            ActivateView(_rulesetView);
            var view3d = (Hoops3dView)((IHoopsView)_rulesetView).View;

            if (copyViewState)
            {
                // Copies camera and view state from the first 3D view whose title differs from the
                // ruleset view's title, if there is one.
                var existingViewCopyState = Get3DViews().FirstOrDefault(a => ((Form)a).Text != ((Form)_rulesetView).Text);
                if (existingViewCopyState != null)
                    _rulesetView.SetViewState(existingViewCopyState.GetViewState());
            }

            // Limits rendering in this view to the given serial numbers only; other views are not
            // affected.
            view3d.UseSpecificSerials = true;
            view3d.SetSpecificSerialsForView(serialNumbers, true);

            ((IExecuteCommandProcessor)TheOffice.CommandProcessor).ExecuteCommand("SBC_PLAY", Array.Empty<object>());

            // When the project has a slicers container and the view supports view filters, the
            // container's default filter is applied to the ruleset view.
            var project = GetCurrentProject();
            var sliceContainer = ((IMemberManagement)project)?[(uint)MandatoryContainers.Slicers] as ViewFilterCollection;
            if (sliceContainer != null)
                    if (_rulesetView is IUseViewFilter ruleSetViewFilter)
                        ruleSetViewFilter.ViewFilter = sliceContainer.DefaultViewFilterSerial;

            // Zoom extents runs last, after the serial and filter restrictions, so it fits the
            // restricted content.
            view3d.ZoomExtents();

            // The returned action reads _rulesetView when it is invoked, not when it is created,
            // so after the view is gone it does nothing.
            return () =>
            {
                // The view is removed from the view manager before its form is closed.
                if (_rulesetView != null)
                {
                    TheOffice.MainWindow.AppViewManager.RemoveViewWindow((Form)_rulesetView);

                    ((Form)_rulesetView).Close();
                }
            };
        }

        /// <inheritdoc />
        public int GetActiveViewVisibilityHash()
        {
            // -1 means there is no view cache; otherwise the result is a sum of serial-number hash
            // codes, so it is 0 when nothing is visible.
            var viewCache = GetActiveViewCache();
            if (viewCache == null) return -1;
            var viewfilter = viewCache.RenderingFilterProvider;
            var snapins = new List<ISnapIn>();

            // Gathers every scan of every station in the primary point cloud database.
            var database = PointCloudDatabaseContainer.GetInstance(GetCurrentProject()).PrimaryDatabase;
            foreach (var station in database.Stations)
            {
                snapins.AddRange(station.Scans);
            }

            // Exposed regions are counted only when their integration reports at least one point.
            snapins.AddRange(ExposedPointCloudRegionContainer.GetInstance(GetCurrentProject())
                                          .OfType<IExposedPointCloudRegion>().Where(x =>
                                              ((IPrimaryIntegratorHost<IPointCloudRegionIntegration>)x).Integration.PointCount > 0));

            var visiblehash = 0;

            // The hash is a plain sum, so it does not depend on the order of the snap-ins and only
            // changes when the visible set changes.
            foreach (var snapIn in snapins)
                if (viewfilter.IsVisible((IRepresentGraphically)snapIn))
                    visiblehash += snapIn.SerialNumber.GetHashCode();
            return visiblehash;
        }

        /// <inheritdoc />
        public IEnumerable<uint> GetActiveViewPointCloud()
        {
            // Throws if no view cache can be found.
            return GetActiveViewCache().SdeViewCache.ActivePointClouds;
        }

        /// <inheritdoc />
        public void UpdateIntensityView(int intensityThreshold, int maximumIntensity)
        {
            // Fully transparent colour (alpha 0), used for intensities outside the mapped range.
            System.Windows.Media.Color transparent = System.Windows.Media.Color.FromArgb(0, 0, 0, 0);
            HoopsViewCache.SetIntensityMapping(intensityThreshold, maximumIntensity);
            var prevOutOfRange = HoopsViewCache.ColorOutOfRange;
            // The mapping is applied once, and if the out-of-range colour was not already
            // transparent it is set to transparent and the mapping applied again so the new colour
            // takes effect. The earlier colour is not restored here; ResetIntensityMapping handles
            // the reset.
            if (!prevOutOfRange.Equals(transparent))
            {
                HoopsViewCache.ColorOutOfRange = transparent;
                HoopsViewCache.SetIntensityMapping(intensityThreshold, maximumIntensity);
            }
        }

        /// <inheritdoc />
        public void ResetIntensityMapping()
        {
            HoopsViewCache.ResetIntensityMapping();
        }

        /// <summary>
        /// Resolves a view window to its cache and its Hoops view base, trying a 3D view first and
        /// then a plan view. A null window or any other view type returns false with both outputs
        /// null.
        /// </summary>
        private static bool GetViewCache(IHoopsView a, out HoopsViewCache b, out HoopsViewBase c)
        {
            var view = (a?.View as Hoops3dView);
            if (view != null)
            {
                b = view.ViewCache;
                c = view;
            }
            else
            {
                var planView = (a?.View as HoopsPlanView);
                if (planView != null)
                {
                    b = planView.ViewCache;
                    c = planView;
                }
                else
                {
                    b = null;
                    c = null;
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Get 3D View, use else if there are many 3D Windows open
        /// </summary>
        /// <param name="createIfNotFound"></param>
        /// <returns></returns>
        private static IViewWindow GetView(bool createIfNotFound = false)
        {
            // Station views are skipped, so a standalone 3D view is returned: the first one in
            // view manager order.
            IViewWindow[] windowViews = TheOffice.MainWindow.AppViewManager.Views;

            foreach (IViewWindow windowView in windowViews)
            {
                IHoopsView hoops3DView = windowView as IHoopsView;
                if (hoops3DView == null || windowView.IsStationView()) continue;
                if (hoops3DView.View is Hoops3dView)
                    return windowView;
            }

            // After creating a view the search is repeated once with createIfNotFound false, so a
            // failed creation returns null instead of recursing.
            if (!createIfNotFound) return null;

            TheOffice.CommandProcessor.ExecuteCommand(UICommandIDs.SBC_NEW_3D_VIEW, false);
            return GetView(false);
        }

        /// <summary>
        /// Lists all non-station 3D views in view manager order; the ruleset view is included when
        /// it is open.
        /// </summary>
        public static List<IViewWindow> Get3DViews()
        {
            List<IViewWindow> IHoops3DViews = new List<IViewWindow>();
            IViewWindow[] windowViews = TheOffice.MainWindow.AppViewManager.Views;

            for (int j = 0; j < windowViews.Length; j++)
            {
                IHoopsView hoops3DView = windowViews[j] as IHoopsView;

                if (hoops3DView == null || windowViews[j].IsStationView()) continue;

                if (hoops3DView.View is Hoops3dView)
                    IHoops3DViews.Add(windowViews[j]);
            }

            return IHoops3DViews;
        }

        /// <summary>
        /// Toggles the wait cursor on the 3D views. For Hoops3dView, disable also detaches the
        /// view's input events and enable attaches them again.
        /// </summary>
        public void SetCursorIn3DView(bool disable)
        {
            foreach (IViewWindow view in Get3DViews())
            {
                Hoops.Hoops3dView HRV = view as Hoops.Hoops3dView;
                if (HRV != null)
                {
                    if (disable)
                    {
                        HRV.RemoveViewEvents();
                        HRV.UseWaitCursorInView = true;
                    }
                    else
                    {
                        HRV.SetViewEvents();
                        HRV.UseWaitCursorInView = false;
                    }
                }
                else
                {
                    // Run views are changed only when they are mobile-mapping station views, and
                    // only their wait cursor is toggled; their events are left alone.
                    Hoops.HoopsRunView HRunV = view as Hoops.HoopsRunView;
                    if (HRunV != null && HRunV.IsMobileMappingStationView)
                    {
                        if (disable)
                        {
                            HRunV.UseWaitCursorInView = true;
                        }
                        else
                        {
                            HRunV.UseWaitCursorInView = false;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Get 2D View, use else if there are many 3D Windows open
        /// </summary>
        /// <param name="createIfNotFound"></param>
        /// <returns></returns>
        private static IViewWindow GetPlanView(bool createIfNotFound = false)
        {
            // Limit-slicer plan views are skipped, so this returns the first ordinary plan view.
            IViewWindow[] windowViews = TheOffice.MainWindow.AppViewManager.Views;

            foreach (IViewWindow windowView in windowViews)
            {
                IHoopsView hoops3DView = windowView as IHoopsView;
                if (hoops3DView == null || !(hoops3DView.View is HoopsPlanView)) continue;
                if (!hoops3DView.IsLimitSlicerView())
                    return windowView;
            }

            // Same create-then-search-once pattern as GetView, using the new plan view command.
            if (!createIfNotFound) return null;

            TheOffice.CommandProcessor.ExecuteCommand(UICommandIDs.SBC_NEW_PLAN_VIEW, false);
            return GetPlanView(false);
        }

        /// <inheritdoc />
        public void Toggle2DViewGridLines()
        {
            // Does nothing when no plan view is open; none is created here.
            var planView = GetPlanView(false);
            planView?.ToggleGrids(true);
        }

        /// <inheritdoc />
        public void SetCYRAREXViewAddedCallback(Action callback)
        {
            ((IViewWindowManager)TheOffice.MainWindow.AppViewManager).ViewAdded += (a, b) => callback();
        }

        /// <inheritdoc />
        public IAttributeMapper GetAttributeMappers(
            string featureCode,
            IFeatureCodesEditControl featureCodeEditor)
        {
            // The mapper receives delegates, so the project, the feature code and the editor's
            // observation are read when the mapper calls them, not now.
            AttributeMapping.GetProject getProjectFc = () => TheOffice.CurrentProject.VceCoreProject;
            
            AttributeMapping.GetFeatureCode getFc = () => featureCode;

            AttributeMapping.GetFeatureCodeObservation getFco = () => featureCodeEditor.FeatureCodeObservation;
            
            return new AttributeMapper(getProjectFc, getFc, getFco, null, null, null);
        }

        /// <inheritdoc />
        public void CYRAREXExecuteCommand(string command,
                                      bool showInRecentCommands,
                                      params object[] @params)
        {
            TheOffice.CommandProcessor.ExecuteCommand(command,
                                                      showInRecentCommands,
                                                      @params);
        }

        /// <inheritdoc />
        public OverlapDialogResult ShowOverlapDialog()
        {
            // The dialog is shown modally on the main form's UI thread through Invoke, which
            // blocks the caller until it closes; the result comes out through the captured local.
            OverlapDialogResult result = default;
            TheOffice.MainForm.Invoke(new Action(() =>
            {
                var extractOverlapDialog = new ExtractOverlapDialog();
                extractOverlapDialog.SetWindowOwner(TheOffice.MainWindow.Form);
                extractOverlapDialog.ShowDialog();
                result = extractOverlapDialog.Result;
            }));
            return result;
        }

        /// <inheritdoc />
        public static IViewWindow GetSliceView()
        {
            // Returns the first plan view that is a limit slicer view, or null; this is the
            // counterpart of GetPlanView's filter.
            var windowViews = TheOffice.MainWindow.AppViewManager.Views;
            foreach (var view in windowViews)
            {
                if (!(view is IHoopsView hoops3DView)) continue;
                if (hoops3DView.View is HoopsPlanView && hoops3DView.IsLimitSlicerView())
                    return view;
            }

            return null;
        }

        /// <inheritdoc />
        public static bool ActivateView(IViewWindow view)
        {
            // Already active counts as success. A null or non-Form view returns false without
            // changing the active view.
            if ((object)GetCurrentView() == view)
                return true;

            if (view is Form wind)
            {
                wind.Activate();
                return true;
            }

            return false;
        }

        /// <inheritdoc />
        public bool Activate3DView(bool createNewIfNotFound)
        {
            // Without creation, the first 3D view other than the ruleset view is chosen. With
            // creation, GetView is used, which can return the ruleset view if it comes first.
            return ActivateView(createNewIfNotFound ? GetView(createNewIfNotFound) : Get3DViews().FirstOrDefault(a => a != _rulesetView));
        }

        /// <inheritdoc />
        public bool Activate2DView(bool createNewIfNotFound)
        {
            return ActivateView(GetPlanView(createNewIfNotFound));
        }

        /// <inheritdoc />
        public void RunCenterCommand(Point3D centerPoint, bool centerAllViews = false)
        {
            // With centerAllViews, every Hoops view is centered, plan and slicer views included;
            // otherwise only the active view, and only when it is a Hoops view.
            if (centerAllViews)
            {
                using (var view = TheOffice.MainWindow.AppViewManager.Views.OfType<IHoopsView>().GetEnumerator())
                {
                    while (view.MoveNext())
                        view.Current.CenterView(centerPoint);
                }
            }
            else
            {
                if (GetCurrentView() is IHoopsView currentView)
                    currentView.CenterView(centerPoint);
            }
        }

        /// <inheritdoc />
        public void CenterView(IViewWindow view, Point3D point)
        {
            // Centering acts on the active view, so the target is activated first. If activation
            // fails, whatever view is active is centered instead.
            ActivateView(view);
            RunCenterCommand(point, false);
        }

        /// <inheritdoc />
        public void CenterIfOffScreen(Point3D point)
        {
            // Checks only the active view; nothing happens when it is not a Hoops view with a
            // cache, because PointIsOffScreen then returns false.
            Form currentView = GetCurrentView();
            if (PointIsOffScreen(currentView as IHoopsView, point))
                CenterView(currentView as IViewWindow, point);
        }

        /// <inheritdoc />
        public void CenterAllViews(Point3D point)
        {
            RunCenterCommand(point, true);
        }

        /// <inheritdoc />
        public Cloud GetVisiblePoints(IProject project)
        {
            // Uses the active view's cache.
            return GetVisibleClouds(project, null);
        }

        /// <summary>
        /// Create cloud of visible points using HoopsViewCache
        /// </summary>
        /// <param name="project"></param>
        /// <param name="viewCache"></param>
        /// <returns></returns>
        public static Cloud GetVisibleClouds(IProject project, HoopsViewCache viewCache = null)
        {
            // The segmentation preview is removed before the query.
            SegmentationManagerProvider.Provide(project).RemovePreview();

            if (viewCache == null)
            {
                viewCache = GetActiveViewCache();
            }

            // The cache is paused while the visible cloud is built and resumed afterwards.
            viewCache?.PauseCache(1);

            // The cloud is taken from points with the display filter applied, so it matches what
            // the view shows.
            var queriedCloud = viewCache?.CreateVisibleCloud(SdePointSource.FilterApplied);

            viewCache?.PauseCache(0);

            // A missing view cache and an empty cloud both give null, so callers only need to
            // check for null.
            return queriedCloud == null || queriedCloud.PointCount <= 0 ? null : queriedCloud;
        }

        /// <inheritdoc />
        public int GetVisiblePointsHash(IProject project)
        {
            // 0 when there is no view cache or filter, and also when nothing is visible.
            var visiblehash = 0;

            var activeViewFilter = GetActiveViewCache()?.RenderingFilterProvider;
            if (activeViewFilter != null)
            {
                // Combines every region the view cache reports as visible with the distinct
                // station scans that the rendering filter shows. Unlike
                // GetActiveViewVisibilityHash, regions are not filtered by point count.
                var scans = GetVisibleRegions().Cast<ISnapIn>().Concat(
                    PointCloudDatabaseContainer.GetInstance(project).PrimaryDatabase.Stations
                        .SelectMany(s => s.Scans).Distinct().Where(a => activeViewFilter.IsVisible((IRepresentGraphically)a))
                );
                // Sums the serial-number hash codes, so the order does not matter.
                visiblehash = scans.Aggregate(visiblehash, (current, snapIn) => current + snapIn.SerialNumber.GetHashCode());
            }
            return visiblehash;
        }

        /// <inheritdoc />
        public bool IsPointCloudVisible()
        {
            return PointCloudVisible();
        }

        /// <summary>
        /// Is PointCloudVisible Cheking the View Cache Regions
        /// </summary>
        /// <returns></returns>
        public static bool PointCloudVisible()
        {
            var viewCache = GetActiveViewCache();
            if (viewCache == null) return false;
            // True as soon as the active view cache reports at least one visible region; scans
            // alone do not count.
            return viewCache.GetVisibleRegions().Count > 0;
        }

        /// <inheritdoc />
        public void ActivateLimitBox(bool? activate = null, List<PolySeg> lines = null)
        {
            // Only acts when the active view is a Hoops view, and never on a limit slicer view.
            if (TheOffice.MainWindow.AppViewManager.ActiveView is IHoopsView currentView)
            {
                if (currentView.IsLimitSlicerView()) return;

                var currentState = currentView.LimitBoxActive();

                // A null argument toggles: the box is activated when it is off and deactivated
                // when it is on.
                if (!activate.HasValue)
                    activate = !currentState;

                // Deactivating when the box is already off does nothing.
                if (!activate.Value && currentState)
                {
                    currentView.ActivateLimitBox(false);
                    return;
                }

                // Activation is done by fitting the limit box around the lines, so with null or
                // empty lines nothing changes.
                if (activate.Value)
                    FocusDisplay(false, lines);
            }
        }


        /// <inheritdoc />
        public void FocusDisplay(bool center, List<PolySeg> lines)
        {
            // With no lines there is no bounding box to fit, so the method returns without
            // touching any view.
            if (lines == null || lines.Count == 0)
                return;
            // Starts from the first line's box and grows it by every line; the first line is
            // merged into itself, which leaves it unchanged.
            var boundingBox = lines[0].BoundingBox;
            foreach (var v in lines)
                boundingBox.ExpandToLimits(v.BoundingBox);

            // The limit box is centered on the middle of the combined bounding box.
            var mid = Point3D.MidPoint(boundingBox.ptMin, boundingBox.ptMax);

            double x, y, z, width, depth, height;
            x = mid.X;
            y = mid.Y;
            z = mid.Z;
            width = Math.Abs(boundingBox.ptMax.X - boundingBox.ptMin.X);
            depth = Math.Abs(boundingBox.ptMax.Y - boundingBox.ptMin.Y);
            // Height gets an extra 2.0 so flat lines still produce a box with some thickness. A
            // box (0,0,0)-(10,4,1) gives width 10, depth 4 and height 3.
            height = Math.Abs(boundingBox.ptMax.Z - boundingBox.ptMin.Z) + 2.0;

            // Each size is scaled by 1.1, so the example becomes 11 x 4.4 x 3.3 around (5,2,0.5).
            if (center)
            {
                foreach (var v in TheOffice.MainWindow.AppViewManager.Views.OfType<IHoopsView>())
                    EditLimitBoxCmdUI.SetLimitBox(v, false, null, new Point3D(x, y, z), 1.1 * width, 1.1 * depth, 1.1 * height, null, null, null, null, null, null, null);

                // The camera target sits above the box: z + 1.05 * height, which is 0.5 + 3.15 =
                // 3.65 in the example.
                CenterAllViews(new Point3D(x, y, z + 1.05 * height));
                return;
            }

            // Without centering, SetLimitBox is called once with a null view and the flag set,
            // instead of once for each Hoops view.
            EditLimitBoxCmdUI.SetLimitBox((IHoopsView)null, true, null, new Point3D(x, y, z), 1.1 * width, 1.1 * depth, 1.1 * height, null, null, null, false, true, true, true);
        }

        /// <summary>
        /// Get Synchronization Context
        /// </summary>
        /// <returns></returns>
        public SynchronizationContext GetContext()
        {
            // Throws ThreadStateException unless the call is on an STA thread that has a
            // synchronization context, which is normally the UI thread.
            var context = SynchronizationContext.Current;
            if (Thread.CurrentThread.GetApartmentState() != ApartmentState.STA
                || context == null)
                throw new ThreadStateException("This method requires running in STA apartment");

            return context;
        }

        /// <summary>
        /// Get Ecog Rule Set Path
        /// </summary>
        /// <param name="fileName"></param>
        /// <returns></returns>
        public string GetRuleSetPath(string fileName)
        {
            return EcogRulesetTool.GetRuleSetPath(fileName);
        }

        /// <inheritdoc />
        public IDisposable PostWaitCursor()
        {
            return new PostWaitCursor();
        }

        /// <summary>
        /// Get Current Project
        /// </summary>
        /// <returns></returns>
        public IProject GetCurrentProject()
        {
            // Returns null before the office is initialized, so callers such as GetGlobalSelection
            // pass null on.
            if (!BrimetoOffice.Initialized) return null;
            return TheOffice.CurrentProject.VceCoreProject;
        }

        /// <inheritdoc />
        public void SetHelpTopic(string helpTopic)
        {
            ((CommandPaneFrame)TheOffice.MainWindow.CommandHost).SetHelpTopic(helpTopic);
        }

        /// <summary>
        /// Get All Sde Pause Tokens
        /// </summary>
        /// <returns></returns>
        public List<IDisposable> GetAllSdePauseTokens()
        {
            return HoopsDisplay.GetAllSdePauseTokens();
        }

        /// <summary>
        /// Disable Mouse Input
        /// </summary>
        /// <returns></returns>
        public IDisposable GetMouseInputDisableToken()
        {
            return HoopsViewBase.GetMouseInputDisableToken();
        }

        /// <summary>
        /// Pause Graphics Cache
        /// </summary>
        /// <returns></returns>
        public IDisposable GetWorldViewPauseGraphicsCacheToken()
        {
            return HoopsDisplay.GetWorldViewPauseGraphicsCacheToken(GetCurrentProject());
        }

        /// <summary>
        /// Get Global Selection
        /// </summary>
        /// <returns></returns>
        public ISelectionSetAlgebra GetGlobalSelection()
        {
            return Items(GetCurrentProject());
        }

        /// <summary>
        /// Show Active View Cutting Plane 
        /// </summary>
        /// <param name="start"></param>
        /// <param name="end"></param>
        /// <param name="undoCaption"></param>
        /// <param name="DefaultCuttingPlaneName"></param>
        /// <param name="showSlicerView"></param>
        public void ShowCuttingPlaneView(Point3D start,
                                         Point3D end,
                                         string undoCaption,
                                         string DefaultCuttingPlaneName,
                                         bool showSlicerView = true
                                        )
        {
            // Start and end closer than the millimetre tolerance define no direction, so no plane
            // is made.
            if (Point3D.IsDuplicate3D(ref start, ref end, Converter.InchesPerMilliMeter)) return;

            var project = GetCurrentProject();
            var cameraContainer = (ViewContainerBase)project.GetMemberContainer(MandatoryContainers.Cameras);
            // The camera container's graphics cache is paused while the plane and slicer view are
            // set up, and resumed after the transparency is set below.
            cameraContainer.PauseGraphicsCache(true);

            ProjectionPlane plane = null;
            string planeName = DefaultCuttingPlaneName;
            // The plane is created only when the name is free, inside a major undo step named by
            // undoCaption; an existing plane of that name is reused.
            if (ProjectionPlaneCollection.CheckPlaneNameAvaibility(project, planeName))
            {
                // The begin and end marks wrap the committed transaction, so creating and naming
                // the plane undo as one step.
                project.TransactionManager.AddBeginMark(CommandGranularity.Major, undoCaption);
                using (var transactCall = new TransactMethodCall(((IProjectInternals)project).TransactionCollector))
                {
                    plane = ProjectionPlaneCollection.AddPlane(project);
                    plane.Name = planeName;
                    transactCall.Commit();
                }
                project.TransactionManager.AddEndMark(CommandGranularity.Major);
            }

            // Looked up by name in both cases, so the code below works the same on a new or an
            // existing plane.
            plane = GetCuttingPlane(DefaultCuttingPlaneName);
            if (plane == null) return;

            {
                // The plane passes through the midpoint of the picked segment.
                var center = Point3D.MidPoint(start, end);
                plane.Origin = center;
                var direction = new Vector3D(end, start);
                // The normal is the cross product with +Z, so it is horizontal and perpendicular
                // to the segment; the plane is therefore vertical and contains the segment.
                plane.Normal = ComputeExtractionDirection(direction);
                plane.Offset = 0.0;
            }

            // The remaining steps open the slicer view and bind it to this plane; they run only
            // when showSlicerView is true.
            if (showSlicerView == false) return;

            ((IExecuteCommandProcessor)TheOffice.CommandProcessor).ExecuteCommand(UICommandIDs.SBC_SLICER_VIEW, new object[0]);

            // The slicer view is found by its limit-slice view state, not by title; the first such
            // window is used.
            var window = TheOffice.MainWindow.AppViewManager.Views.FirstOrDefault(view => view.GetViewState() is ILimitSliceViewState);
            if (window == null) return;

            var state = window.GetViewState();
            var sliceState = state as ILimitSliceViewState;
            // The state is read, changed and written back, because the new plane serial only takes
            // effect through SetViewState.
            if (sliceState != null)
                sliceState.PlaneSerial = plane.SerialNumber;
            window.SetViewState(state);

            // The cutting plane is drawn half-opaque.
            SetTransparency(true);
            cameraContainer.PauseGraphicsCache(false);

            // The slicer camera starts at the start point in plane coordinates and covers 1.1
            // times the segment length on each axis, so a 10 unit segment shows an 11 x 11 area.
            var origin = plane.TransformWorldToProjection(start);
            var distance = Point3D.Distance(ref start, ref end);

            if (window is I2DGraphicsForm viewWindow)
                viewWindow.Viewing.SetCameraToArea(origin.X, origin.Y,
                                                   origin.X + distance * 1.1,
                                                   origin.Y + distance * 1.1);

            // Makes sure the plane's origin is visible in the other views.
            FocusView(plane.Origin);
        }
        
        /// <summary>
        /// If the position is off screen in any non-slicer Hoops view, all views are recentered;
        /// otherwise only the slicer view is.
        /// </summary>
        private void FocusView(Point3D position)
        {
            bool anyViewOffScreen = false;
            foreach (IViewWindow windowView in TheOffice.MainWindow.AppViewManager.Views)
            {
                IHoopsView iHoops3DView = windowView as IHoopsView;
                if (iHoops3DView != null && !iHoops3DView.IsLimitSlicerView() && PointIsOffScreen(iHoops3DView, position))
                {
                    anyViewOffScreen = true;
                    break;
                }
            }
            if (anyViewOffScreen)
                CenterAllViews(position);
            else
                CenterView(GetSliceView(), position);
        }

        /// <inheritdoc />
        public Vector3D ComputeExtractionDirection(Vector3D rotationVector)
        {
            // The cross product of v with (0,0,1) is (v.Y, -v.X, 0): (1,0,0) gives (0,-1,0). The Z
            // component of v drops out.
            var planeNormal = new Vector3D(0.0, 0.0, 1.0);
            return Vector3D.CrossProduct(ref rotationVector, ref planeNormal);
        }

        /// <inheritdoc />
        public ProjectionPlane GetCuttingPlane(string DefaultCuttingPlaneName)
        {
            // Returns null when no project is open or the project has no plane collection.
            var project = TheOffice.CurrentProject?.VceCoreProject;
            if (project == null) return null;

            var cuttingPlaneCollection =
                    ProjectionPlaneCollection.ProvidePlaneCollection(project);
            if (cuttingPlaneCollection == null)
                return null;

            // Names are compared with ordinal, case-sensitive equality; the first match wins when
            // names repeat.
            return cuttingPlaneCollection.OfType<ProjectionPlane>()
                                         .FirstOrDefault(a => a.Name.Equals(DefaultCuttingPlaneName, StringComparison.Ordinal));
        }
        
        private TemporaryCuttingPlaneController GetCuttingPlaneController()
        {
            // Looks up the temporary cutting-plane controller by its fixed id in the project
            // concordance.
            return TheOffice.CurrentProject.VceCoreProject.Concordance.Lookup(TemporaryCuttingPlaneController.TemporaryControllerId) as TemporaryCuttingPlaneController;
        }
        
        private void SetTransparency(bool toggled)
        {
            var cuttingPlaneController = GetCuttingPlaneController();
            // true uses the half-opaque constant; false sets opacity 0.
            cuttingPlaneController.Opacity = (byte)(toggled ? Consts.HalfOpaqueConstant : 0);
            // Marked dirty so the opacity change is redrawn.
            cuttingPlaneController.MarkGraphicsDirty();
        }

        /// <inheritdoc />
        public Point3D SnapToPlane(string planeName, Point3D point)
        {
            // When no plane has that name, the point is returned unchanged.
            var plane = GetCuttingPlane(planeName);
            if (plane != null)
                point = plane.SnapPointToPlane(point);

            return point;
        }

        /// <inheritdoc />
        public void CloseCuttingPlane()
        {
            // Closes the first limit-slice view only when its CanClose allows it, so it stays open
            // while DisableWholeUIExceptCommand has locked the views.
            var window = TheOffice.MainWindow.AppViewManager.Views.FirstOrDefault(view => view.GetViewState() is ILimitSliceViewState);
            if (window == null) return;

            if (window.CanClose)
                if (window is Form form)
                    form.Close();
        }

        /// <inheritdoc />

        public double LimitSliceThickness

        {
            // Reads and writes the shared InputSettings value directly, so a change affects every
            // user of that setting.
            get => InputSettings.LimitSliceThickness;
            set => InputSettings.LimitSliceThickness = value;
        }

        /// <inheritdoc />
        public Cloud GetVisibleSdeCloud(IClientSupport clientSupport)
        {
            // Gets the SDE database object from the project's point cloud database integration,
            // which is needed to turn region ids into cloud ids.
            var pointCloudDatabase =
                                   ScanningWorkflows.Provide(TheOffice.CurrentProject?.VceCoreProject);
            var sdb = ((IExternalObjectProvider)((IPrimaryIntegratorHost<IPointCloudDatabaseIntegration>)pointCloudDatabase).Integration).Provide<Database>();

            // Each engine host's visible regions are mapped to SDE cloud ids, and hosts with none
            // are dropped.
            IEnumerable<(IEngineHost, IEnumerable<CloudId>)> ExternalHostPointClouds
                = clientSupport.GetEngineHosts()
                               .Select(engineHost =>
                               {
                                   var regions = engineHost.GetVisibleRegions();
                                   var cloudIds = regions.Select(p => sdb.GetCloudId(p.Item2));
                                   return (engineHost, cloudIds);
                               })
                               .Where(itm => itm.Item2.Any());

            // Each host's cloud is built from points with the filter applied, using that host's
            // own display filter list.
            var clouds = ExternalHostPointClouds.Select(itm => itm.Item2.ToCloud(SdePointSource.FilterApplied, itm.Item1.FilterManager.DisplayFilterList)).ToList();

            if (!clouds.Any()) return null;

            // The host clouds are merged into one Cloud first, and the parts are disposed only
            // afterwards.
            Cloud queriedCloud = new Cloud(clouds);

            clouds.ForEach(c => c.Dispose());

            // An empty merged cloud is disposed and null returned, so a non-null result always has
            // points; the caller owns it.
            if (queriedCloud.PointCount == 0)
            {
                queriedCloud.Dispose();
                return null;
            }

            return queriedCloud;
        }

        /// <inheritdoc />
        public Cloud GetSelectedRunCloud(MobileMappingRun2 selectedRun)
        {
            Project project = TheOffice.CurrentProject?.VceCoreProject;
            // Collects the SDE scan ids of the run's active related scans, skipping scans without
            // one; a null run leaves the list null.
            List<ScanId> scanIds = selectedRun?.ActiveRelatedScans.SelectMany(scan => scan.GetPointCloudScans(project.Concordance))
                                                                    .Select(scan => ((IExternalObjectProvider)((IPrimaryIntegratorHost<IPointCloudScanIntegration>)scan).Integration).Provide<ScanId>())
                                                                    .Where(id => id != null)
                                                                    .ToList();
            // A null list becomes empty, so a missing run and a run without scans both return null
            // below.
            scanIds ??= new List<ScanId>();

            if (!scanIds.Any()) return null;

            Cloud runCloud = new Cloud(scanIds);
            return runCloud;
        }

        /// <inheritdoc />
        public Cloud GetSelectedRunVisibleCloud(IClientSupport clientSupport, MobileMappingRun2 selectedRun)
        {

            // Both input clouds are disposed when the method exits; the using declarations also
            // accept null.
            using var visibleSdeCloud = GetVisibleSdeCloud(clientSupport);
            using var selectedRunCloud = GetSelectedRunCloud(selectedRun);

            // If either cloud is missing, the intersection is empty, and null is returned.
            if (visibleSdeCloud == null || selectedRunCloud == null) return null;

            // Intersection by two subtractions: first the visible points outside the run. With
            // visible {A,B,C} and run {B,C,D}, this gives {A}.
            using var visiblePointsOutsideSelectedRun = new Cloud(visibleSdeCloud, selectedRunCloud, new SdeCloudSubtractionOperator());
            // Removing those from the visible cloud leaves {B,C}, the visible points of the run.
            // Only this cloud outlives the method, and the caller owns it.
            var visiblePointsInSelectedRun = new Cloud(visibleSdeCloud, visiblePointsOutsideSelectedRun, new SdeCloudSubtractionOperator());

            return visiblePointsInSelectedRun;
        }

        /// <inheritdoc />
        public FilterByFence CreateCloudFilterByFence(PolySeg polyseg, double maxZ)
        {
            // Builds a top-down orthographic fence filter from the polyseg's XY outline. The
            // bounding box must have non-zero width and height, since both are divisors below.
            List<PointUV> UVpointList = new List<PointUV>();

            var plane = polyseg.BoundingBox;

            var xOffset = plane.ptMin.X;
            var width = plane.ptMax.X - plane.ptMin.X;
            var height = plane.ptMax.Y - plane.ptMin.Y;
            var yOffset = plane.ptMin.Y;

            // The orthographic view is as tall as the box, with an aspect of width/height, so the
            // box fills the frame exactly.
            Camera oCamera = new Camera { OrthographicRightHanded = new Camera.OrthographicProperty(height, width / height, 5.0, 35.0) };
            // The camera sits one unit above maxZ at the box centre, looks straight down, and has
            // +Y as up, so image rows follow world Y.
            oCamera.LookAtRightHanded(new System.Windows.Media.Media3D.Point3D(xOffset + width / 2, yOffset + height / 2, maxZ + 1), new System.Windows.Media.Media3D.Point3D(xOffset + width / 2, yOffset + height / 2, maxZ), new System.Windows.Media.Media3D.Vector3D(0, 1, 0));

            foreach (var pt in polyseg.Point3Ds())
            {
                // u runs from 0 at the box's min X to 1 at its max X.
                double uCoordinate = (pt.X - xOffset) / width;
                // v is flipped so 0 is the box's top (max Y). With box (10,20)-(30,60), point
                // (20,50) maps to u 0.5 and v 0.25.
                double vCoordinate = 1 - ((pt.Y - yOffset) / height);
                UVpointList.Add(new PointUV(uCoordinate, vCoordinate));
            }
            // KeepInside keeps only the points that fall inside the fence polygon.
            return new FilterByFence(UVpointList, oCamera) { KeepInside = true };
        }

        #endregion



    }
}
