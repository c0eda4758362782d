using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Drawing;
using Brimeto.Sdk.UserInterfaces;
using Brimeto.Vce.Geometry;
using Brimeto.Vce.Graphics;
using Brimeto.Vce.Interfaces.Client;
using Brimeto.Vce.Interfaces.SnapIn;

namespace Brimeto.Sdk.UI.Testing
{
    public class ViewFake : Interfaces.UI.IViewSupportsCursor, Brimeto.Vce.Interfaces.IGiveCameraContext, I2DProjection, ISnapCategorySupport, IRenderedModel, IViewBase, IHaveUniqueDataForView, IDo2DSelection
    {
        /// <summary>
        /// Helper that does all 2D page and project conversions for this view; the Convert methods
        /// and transform properties below only forward to it.
        /// </summary>
        private I2DProjection m_2DProjectionImplementation;

        /// <summary>
        /// Backing fields for the sub-selection maps. They stay null until a test assigns them, and
        /// the getters substitute an empty map for null.
        /// </summary>
        private IReadOnlyDictionary<uint, IDictionary<Guid, IReadOnlyList<int>>> _subSelectedTriangles;
        private IReadOnlyDictionary<uint, IReadOnlyList<uint>> _subSelectedSourcedSnapIns;

        /// <summary>
        /// A null project is allowed: ViewContainer then stays null, and GetViewMemberManagement
        /// returns null as well.
        /// </summary>
        public ViewFake(IProject project)
        {
            ViewContainer = project?.GetMemberContainer(MandatoryContainers.ModelSpace);
            UCSToWorld = null;
            WorldToUCS = null;
            // Built last, after ViewContainer and the UCS matrices are assigned, and given this
            // view so the helper can read them.
            m_2DProjectionImplementation = new TwoDProjectionImplementation(this);
        }

        public CameraType GetCameraType()
        { return default(CameraType); }

        public Point3D GetCameraPosition()
        { return new Point3D(); }

        public Vector3D GetViewDirection()
        { return new Vector3D(); }

        public Vector3D GetRightDirection()
        { return new Vector3D(); }

        /// <summary>
        /// Getter-only with no initializer, so it always reads false. The other getter-only
        /// properties below likewise keep their type's default value.
        /// </summary>
        public bool VisualSnapsVisible { get; }

        public IMemberManagement GetViewMemberManagement()
        { return ViewContainer; }

        public Point3D TransformWorldToScreen(Point3D worldPoint)
        { return new Point3D(); }

        public Point3D TransformScreenToWorld(Point3D screenPoint)
        { return new Point3D(); }

        /// <summary>
        /// Reports that no ray exists by returning false. Callers must check the result, because
        /// the out values are just freshly constructed objects.
        /// </summary>
        public bool TransformScreenToRay(Point3D screenPoint, out Point3D rayOrigin, out Vector3D rayDirection)
        {
            rayOrigin = new Point3D();
            rayDirection = new Vector3D();
            return false;
        }

        public Point3D PointCloudPick(int pixelX, int pixelY, bool fastMode = true)
        {
            return new Point3D();
        }

        public Interfaces.UI.IViewNativeDrawingInstructions NewDrawingControl(int penWidth, Color cursorColor, Interfaces.UI.ReasonToDraw reason)
        {
            return null;
        }

        public bool RequestCursorShow()
        { return false; }

        public bool SupportsVisualSnaps()
        { return false; }

        /// <summary>
        /// Signals that there is no snap: snapPoint is Point3D.Undefined, snapMode has its default
        /// value, snappedTo is 0 and the result is false.
        /// </summary>
        public bool GetSnapPoint(out Point3D snapPoint, out SnapMode snapMode, out uint snappedTo)
        { snapPoint = Point3D.Undefined; snapMode = default(SnapMode); snappedTo = 0; return false; }

        /// <summary>
        /// Returns an empty array rather than null, so callers can iterate without a null check.
        /// </summary>
        public uint[] GetEntitiesUnderCursor(Point mousePosition, SnapMode[] runningSnaps)
        { return new uint[0]; }

        public void GetObjectSnapUnderCursor(Point mousePosition, SnapMode[] runningSnaps, Interfaces.UI.SnappingFilterFuncDelegate filterFuncDelegate = null)
        { }

        public void SetSnapFromPoint(Point3D point)
        { }

        public Point3D GetSnapFromPoint(Point3D point)
        { return new Point3D(); }

        public void InvalidateSelectionForVisualSnaps(bool reset)
        { }

        public void SetInvalidateEntityForVisualSnaps(bool reset, IEnumerable<uint> invalidateSerials)
        { }

        public void RemoveCadGrips()
        { }

        public void RemoveSnapsAndSnapPoints()
        { }

        public void SetDraggingEntity(uint serial)
        { }

        /// <summary>
        /// Yields an empty sequence for any rectangle.
        /// </summary>
        public IEnumerable<(Point3D point, Point3D color)> GetPointCloudPointsFromDepthBuffer(Rectangle rectangleScreen)
        {
            return new (Point3D point, Point3D color)[0];
        }

        public Interfaces.UI.VceModifierKeys VceModifierKeys { get; set; }
        /// <summary>
        /// Never assigned, so every ViewFake reports Guid.Empty as its id.
        /// </summary>
        public Guid UniqueId { get; }
        public IMemberManagement ViewContainer { get; set; }
        public IQueryCache QueryCache { get; set; }
        public Matrix4D WorldToUCS { get; set; }
        public Matrix4D UCSToWorld { get; set; }
        public bool PauseNativeDrawingInstructions { get; set; }
        public Interfaces.UI.IViewGestures Gestures { get; set; }
        public CursorDisplayControl CursorDisplayControl { get; }
        public ViewCursorType HostCursor { get; set; }
        public bool LeftRightButtonsDown { get; }

        /// <summary>
        /// Identity mapping: the screen point has the same X and Y as the input, so (10, 20) stays
        /// (10, 20).
        /// </summary>
        public Point PointToScreen(Point point)
        {
            return new Point(point.X, point.Y);
        }

        /// <summary>
        /// Both overloads forward their arguments unchanged; any rounding is left entirely to the
        /// helper.
        /// </summary>
        public Point3D ConvertProjectToPage(Point3D projectCoordinate)
        {
            return m_2DProjectionImplementation.ConvertProjectToPage(projectCoordinate);
        }

        public Point3D ConvertProjectToPage(Point3D projectCoordinate, bool roundToNearestPixel)
        {
            return m_2DProjectionImplementation.ConvertProjectToPage(projectCoordinate, roundToNearestPixel);
        }

        public Point3D ConvertPageToProject(Point3D pageCoordinate)
        {
            return m_2DProjectionImplementation.ConvertPageToProject(pageCoordinate);
        }

        public Point3D ConvertLocalToPage(Point3D localCoordinate)
        {
            return m_2DProjectionImplementation.ConvertLocalToPage(localCoordinate);
        }

        public Point3D ConvertPageToLocal(Point3D pageCoordinate)
        {
            return m_2DProjectionImplementation.ConvertPageToLocal(pageCoordinate);
        }

        public Matrix4D ProjectToPageTransform => m_2DProjectionImplementation.ProjectToPageTransform;

        public Matrix4D PageToProjectTransform => m_2DProjectionImplementation.PageToProjectTransform;

        /// <summary>
        /// Returns Point3D.Undefined, unlike the freshly constructed points from the transform
        /// methods, so a pick reads as no hit.
        /// </summary>
        public Point3D PickLocation(Point mousePosition)
        {
            return Point3D.Undefined;
        }

        /// <summary>
        /// Width and Height are never set, so both read 0.
        /// </summary>
        public int Width { get; }
        public int Height { get; }
        public LeftMouseModeType LeftMouseOperation { get; }
        public bool LeftMouseSubSelectOperation { get; }
        public bool PolygonSelectionStarted { get; set; }
        public bool Supports2DProjection { get; }
        public IProject ProjectContainingView { get; }
        public GraphicCacheType CacheType { get; }
        public double VerticalExaggeration { get; }

        public IMenuItemController[] ProvideSnapMenuItems(SnappingCategory category, EventHandler resultsCallback, params object[] parameter)
        {
            return new IMenuItemController[0];
        }

        public object UniqueDataForView { get; set; }

        /// <summary>
        /// Each read while the field is unset builds a new empty read-only map, so two reads return
        /// different instances. Assigning null brings back this behaviour.
        /// </summary>
        public IReadOnlyDictionary<uint, IDictionary<Guid, IReadOnlyList<int>>> SubSelectedTriangles
        {
            get => _subSelectedTriangles ?? new ReadOnlyDictionary<uint, IDictionary<Guid, IReadOnlyList<int>>>(new Dictionary<uint, IDictionary<Guid, IReadOnlyList<int>>>());
            set => _subSelectedTriangles = value;
        }

        public IReadOnlyDictionary<uint, IReadOnlyList<uint>> SubSelectedSourcedSnapIns
        {
            get => _subSelectedSourcedSnapIns ?? new ReadOnlyDictionary<uint, IReadOnlyList<uint>>(new Dictionary<uint, IReadOnlyList<uint>>());
            set => _subSelectedSourcedSnapIns = value;
        }

        /// <summary>
        /// Ignores the points and changes no selection state.
        /// </summary>
        public void SelectWithPolygon(IEnumerable<Point3D> points)
        {
        }
    }
}
