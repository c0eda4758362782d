using Brimeto.Sdk.Interfaces.UI;
using System;
using System.Collections.Generic;
using System.Threading;
using Brimeto.Sde;
using Brimeto.Sdk.UI;
using Brimeto.Vce.Data.MobileMapping;
using Brimeto.Vce.Geometry;
using Brimeto.Vce.Geometry.PolySeg;
using Brimeto.Vce.Core;
using Brimeto.Vce.Graphics;
using Brimeto.Vce.Interfaces;
using Brimeto.Vce.Interfaces.Client;
using Brimeto.Vce.Interfaces.PointCloud;
using Brimeto.Vce.Interfaces.SnapIn;
using Brimeto.Vce.PointCloudClassifier.Classification;

namespace Brimeto.Vce.FeatureExtraction
{
    /// <summary>
    /// Helpers the extraction commands use to work with views, selection, cutting planes and the
    /// point clouds that are visible in the active project.
    /// </summary>
    public interface IExtractionTools
    {
        /// <summary>
        /// Starting with a line segment find midpoints of all sub-line "dashes" with length dashLength.
        /// </summary>
        IEnumerable<Point3D> GetDashEndPoints(List<Point3D> points, double dashLength, Point3D lastLinePoint = default);

        /// <summary>
        /// Check if the click points are near
        /// Create the drawing point and find what's near to it.
        /// Test if any of those points are near the clicked point.
        /// </summary>
        bool PointsAreNear(Point3D selection, List<Point3D> points, out int index);

        /// <summary>
        /// Choose a square around the selection point with a given size.  Then, check if the click point is near
        /// the selection point.
        /// </summary>
        bool PointsAreNear(IViewSupportsCursor view, Point3D a, Point3D b, double squareSize = 10);

        /// <summary>
        /// Choose a square around the selection point with a given size.  Then, check if the click point is near
        /// any existing center selection point.  If so, provide the index.
        /// </summary>
        bool NearPoint(IViewSupportsCursor view, List<Point3D> points, Point3D target, out int index, double squareSize = 10);

        /// <summary>
        /// Given a point in view coordinates as screen coordinates or world coordinates relative to current camera
        /// determine if point is on screen or not.
        /// </summary>
        bool PointIsOffScreen(IHoopsView currentView, Point3D pnt);

        double DistanceBetween(Point3D a, Point3D b);

        Point3D MiddleBetween(Point3D a, Point3D b);

        /// <summary>
        /// Call this together with EnableWholeUI so the interface is turned back on after a command
        /// finishes or fails.
        /// </summary>
        void DisableWholeUIExceptCommand();

        void EnableWholeUI();

        void RunCenterCommand(Point3D centerPoint, bool centerAllViews = false);

        void CenterIfOffScreen(Point3D point);

        void CenterAllViews(Point3D point);

        bool IsPointCloudVisible();

        SynchronizationContext GetContext();

        /// <summary>
        /// Force a wait cursor in the active view until aquired is disposed
        /// </summary>
        IDisposable PostWaitCursor();

        IProject GetCurrentProject();

        /// <summary>
        /// Each returned token holds a pause on view updates, and that pause lasts until the token
        /// is disposed.
        /// </summary>
        List<IDisposable> GetAllSdePauseTokens();

        /// <summary>
        /// Dispose the token so the world view graphics cache starts updating again.
        /// </summary>
        IDisposable GetWorldViewPauseGraphicsCacheToken();

        /// <summary>
        /// A null activate argument leaves the choice to the implementation. A null lines argument
        /// supplies no fence lines.
        /// </summary>
        void ActivateLimitBox(bool? activate = null, List<PolySeg> lines = null);

        ISelectionSetAlgebra GetGlobalSelection();

        /// <summary>
        /// Activate a 3d view found list of graphic views or create a new one
        /// </summary>
        /// <returns>True if a 3d view was activated, false if a 3d view was not found nor created</returns>
        bool Activate3DView(bool createNewIfNotFound);

        /// <summary>
        /// Activate a 2d view found list of graphic views or create a new one
        /// </summary>
        /// <returns>True if a 2d view was activated, false if a 2d view was not found nor created</returns>
        bool Activate2DView(bool createNewIfNotFound);

        /// <summary>
        /// Project a point on to a given cutting plane.
        /// </summary>
        Point3D SnapToPlane(string planeName, Point3D point);

        /// <summary>
        /// The undo caption labels the change on the undo stack. The named cutting plane is the one
        /// SnapToPlane and CloseCuttingPlane later refer to.
        /// </summary>
        void ShowCuttingPlaneView(Point3D start, Point3D end, string undoCaption, string DefaultCuttingPlaneName, bool showSlicerView = true);

        Vector3D ComputeExtractionDirection(Vector3D rotationVector);

        void CloseCuttingPlane();

        /// <summary>
        /// This is the thickness of the slice used by the limit box and the cutting plane view.
        /// </summary>
        double LimitSliceThickness { get; set; }

        /// <summary>
        /// This turns a rule set file name into a full path that can be handed to the analysis
        /// engine.
        /// </summary>
        string GetRuleSetPath(string fileName);

        IEnumerable<uint> GetActiveViewPointCloud();

        /// <summary>
        /// Points below intensityThreshold are treated apart from the rest. maximumIntensity sets
        /// the top of the display range.
        /// </summary>
        void UpdateIntensityView(int intensityThreshold, int maximumIntensity);

        void ResetIntensityMapping();

        bool Hide2DViewGridLines();

        void Toggle2DViewGridLines();

        /// <summary>
        /// Mouse input stays disabled until the returned token is disposed.
        /// </summary>
        IDisposable GetMouseInputDisableToken();

        void SetCursorIn3DView(bool disable);

        void CYRAREXExecuteCommand(string command, bool showInRecentCommands, params object[] @params);

        OverlapDialogResult ShowOverlapDialog();

        uint CYRAREXGetAllPointLayer();

        void SetCYRAREXViewAddedCallback(Action callback);

        IAttributeMapper GetAttributeMappers(string featureCode, IFeatureCodesEditControl featureCodeEditor);

        /// <summary>
        /// The hash changes when the visible content of the active view changes. Callers compare
        /// hashes to decide whether cached results are still current.
        /// </summary>
        int GetActiveViewVisibilityHash();

        /// <summary>
        /// Copied from PointCloudSelectionDialog
        /// </summary>
        /// <param name="serialNumbers">The run serial numbers of the point clouds you wish to visualize</param>
        /// <param name="copyViewState"></param>
        /// <param name="onViewClose">If not null then show close button and call this function when the close button or esc key are pressed</param>
        /// <returns>An Acion that should calls the RestoreState on the MeasTools validator</returns>
        Action VisualizeSpecificRegion(uint[] serialNumbers, string viewname, bool copyViewState = false, Action onViewClose = null);

        void SetHelpTopic(string helpTopic);

        Cloud GetVisiblePoints(IProject project);

        /// <summary>
        /// Returns a hash of the visible point cloud runs called from eCogExtractorJob
        /// </summary>
        int GetVisiblePointsHash(IProject project);

        List<IPointCloudRegion> GetVisibleRegions();

        /// <summary>
        /// Get visible point cloud point clouds from spatial object client
        /// </summary>
        List<uint> GetVisibleScansSerialNumbers();

        /// <summary>
        /// Get the current active form
        /// </summary>
        System.Windows.Forms.Form CurrentView();

        /// <summary>
        /// Overloads that take a selected run narrow the cloud to that run. The overloads named
        /// Visible further narrow it to what is on screen.
        /// </summary>
        Cloud GetVisibleSdeCloud(IClientSupport clientSupport);

        Cloud GetSelectedRunCloud(MobileMappingRun2 selectedRun);

        Cloud GetSelectedRunVisibleCloud(IClientSupport clientSupport, MobileMappingRun2 selectedRun);

        /// <summary>
        /// The filter keeps points inside the polyseg fence and below maxZ.
        /// </summary>
        FilterByFence CreateCloudFilterByFence(PolySeg polyseg, double maxZ);

        (double minX, double minY, double maxX, double maxY) GetMinMaxXY(IEnumerable<PolySeg> polySegs, double buffer = 0);
    }

    /// <summary>Result enumeration for UI.</summary>
    public enum OverlapDialogResult
    {
        Snap,
        Stop,
        Continue
    }

    public enum TemporaryGraphicsLayer
    {
        AnalysisResults,
        Lanes,
        // The pavement condition inspection's names: its analysis, result and PCI layers are the analysis results.
        Analysis = AnalysisResults,
        Result = AnalysisResults,
        Pci = AnalysisResults,
        Lane = Lanes,
    }
}
