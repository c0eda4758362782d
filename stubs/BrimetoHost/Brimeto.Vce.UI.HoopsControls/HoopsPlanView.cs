// Stand-in for Brimeto.Vce.UI.HoopsControls.HoopsPlanView of the host application's SDK: the plan view the host draws with its
// graphics engine, which is not here. It keeps the project, filter, cache kind and camera area it is given; a capture of it
// (ViewCaptureClass) is a picture of the view's background over that area. It also keeps its view transform and the last
// polygon selection it was given, and raises its view-changed event when told.
using System;
using System.Drawing;
using System.Windows.Forms;
using Brimeto.Vce.Graphics;
using Brimeto.Vce.Interfaces.Client;
using Brimeto.Vce.Interfaces.SnapIn;

namespace Brimeto.Vce.UI.HoopsControls
{
    public class HoopsPlanView : Brimeto.Vce.UI.Controls.HoopsViewBase, IDisposable, Brimeto.Sdk.Interfaces.UI.IViewSupportsCursor
    {
        public HoopsPlanView(Form owner) { Owner = owner; }

        public Form Owner { get; }
        public IProject Project { get; private set; }
        public GraphicCacheType CacheType { get; private set; }
        public IMemberManagement Members { get; private set; }
        public Color BackColor { get; set; } = Color.Black;

        /// <summary>The serial number of the view filter the view draws with.</summary>
        public uint ViewFilter { get; set; }

        /// <summary>The plan area the camera shows: minimum and maximum X and Y.</summary>
        public RectangleF CameraArea { get; private set; }

        /// <summary>Whether the graphics engine failed (never, here: nothing is drawn).</summary>
        public bool IsHoopsError => false;

        /// <summary>The container the view shows: the project's world view.</summary>
        public object ProjectViewContainer => Project?.GetMemberContainer(MandatoryContainers.WorldView);

        public void AttachProject(IProject project, GraphicCacheType cacheType, IMemberManagement members)
        {
            Project = project;
            CacheType = cacheType;
            Members = members;
        }

        public void SetTransformationMatrix(double minX, double minY, double maxX, double maxY) => SetCameraToArea(minX, minY, maxX, maxY);

        public void SetCameraToArea(double minX, double minY, double maxX, double maxY)
            => CameraArea = RectangleF.FromLTRB((float)Math.Min(minX, maxX), (float)Math.Min(minY, maxY), (float)Math.Max(minX, maxX), (float)Math.Max(minY, maxY));

        public ViewCaptureClass GetViewCaptureUtility() => new ViewCaptureClass(this);

        /// <summary>What the host does when the engine runs out of memory: says so.</summary>
        public void HoopsOutOfMemoryException() => Brimeto.Vce.UI.Controls.VceMessageBox.ShowError("The graphics engine ran out of memory.");

        public void Dispose() { }

        /// <summary>A plan view of no window (the one a 2-D view window shows).</summary>
        public HoopsPlanView() { }

        /// <summary>The view's cache: its world-to-view transform.</summary>
        public PlanViewCache ViewCache { get; } = new PlanViewCache();

        /// <summary>Whether a polygon selection is under way in the view.</summary>
        public bool PolygonSelectionStarted { get; set; }

        /// <summary>The last polygon (in world coordinates) the view selected inside.</summary>
        public Brimeto.Vce.Geometry.Point3D[] SelectionPolygon { get; private set; } = new Brimeto.Vce.Geometry.Point3D[0];

        public event EventHandler WindowViewChanged;

        /// <summary>Selects inside the polygon, given in view coordinates (kept in world coordinates).</summary>
        public void GetPolygonSelection(Brimeto.Vce.Geometry.Point3D[] polygon)
        {
            SelectionPolygon = System.Linq.Enumerable.ToArray(ViewCache.Transform.TransformPoints(polygon));
        }

        public void FireWindowViewChangedEvent() => WindowViewChanged?.Invoke(this, EventArgs.Empty);

        /// <summary>The plan view's cached view state.</summary>
        public class PlanViewCache
        {
            // The point cloud part of the cache, made on first use (it is typed object so that a plan view loads without WPF).
            private object pointCloudCache;

            /// <summary>The plan view's point cloud display cache (what it shows of the scans).</summary>
            public static implicit operator Brimeto.Vce.GraphicsEngineHoops.HoopsViewCache(PlanViewCache cache)
                => cache == null ? null : (Brimeto.Vce.GraphicsEngineHoops.HoopsViewCache)(cache.pointCloudCache ?? (cache.pointCloudCache = new Brimeto.Vce.GraphicsEngineHoops.HoopsViewCache()));

            public Brimeto.Vce.Geometry.Matrix4D Transform { get; set; } = new Brimeto.Vce.Geometry.Matrix4D();

            /// <summary>The panel the view draws in.</summary>
            public HoopsPanel HoopsPanel { get; } = new HoopsPanel();

            /// <summary>The view's drawn members under a pick box: the stand-in draws nothing, so a pick finds none.</summary>
            public System.Collections.ICollection Pick(object pickAperture) => new System.Collections.ArrayList();

            /// <summary>What the view shows (a sheet's data for a sheet view; null for a plain plan view).</summary>
            public object UniqueDataForView { get; set; }

            /// <summary>The project the view shows.</summary>
            public Brimeto.Vce.Interfaces.Client.IProject Project { get; set; }

            /// <summary>Raised when the limit box standing in for the view's own changes.</summary>
            public event System.EventHandler LimitBoxProxyChanged;

            public void OnLimitBoxProxyChanged() => LimitBoxProxyChanged?.Invoke(this, System.EventArgs.Empty);

            /// <summary>The entities the view shows alone (when it is given any).</summary>
            public System.Collections.Generic.List<uint> SpecificSerials { get; } = new System.Collections.Generic.List<uint>();

            public bool UseSpecificSerials => SpecificSerials.Count > 0;

            public void AddSpecificSerialForView(uint serialNumber) { if (!SpecificSerials.Contains(serialNumber)) SpecificSerials.Add(serialNumber); }

            public void RemoveSpecificSerialForView(uint serialNumber) => SpecificSerials.Remove(serialNumber);

            /// <summary>The camera the view was last set to.</summary>
            public Brimeto.Vce.GraphicsEngineHoops.CameraCache CameraCache { get; } = new Brimeto.Vce.GraphicsEngineHoops.CameraCache();
        }

        /// <summary>The direction the top of the view points to.</summary>
        public Brimeto.Vce.Geometry.Vector3D CameraUpVector { get; private set; } = Brimeto.Vce.Geometry.Vector3D.YAxis;

        public void SetCameraUpVector(Brimeto.Vce.Geometry.Vector3D up) => CameraUpVector = up;

        /// <summary>The user coordinate system's axes in world coordinates (rows 0 to 2); null for the world system.</summary>
        public Brimeto.Vce.Geometry.Matrix4D UCSToWorld { get; set; }

        /// <summary>The camera: where it stands, what it looks at, its up direction, field and projection.</summary>
        public Brimeto.Vce.Geometry.Point3D CameraPosition { get; private set; }
        public Brimeto.Vce.Geometry.Point3D CameraTarget { get; private set; }
        public string CameraProjection { get; private set; } = "orthographic";

        /// <summary>Points the camera; the camera area becomes the field around the target.</summary>
        public void SetCamera(Brimeto.Vce.Geometry.Point3D position, Brimeto.Vce.Geometry.Point3D target, Brimeto.Vce.Geometry.Point3D up, double width, double height, string projection)
        {
            CameraPosition = position;
            CameraTarget = target;
            CameraUpVector = new Brimeto.Vce.Geometry.Vector3D(up.X, up.Y, up.Z);
            CameraProjection = projection;
            SetCameraToArea(target.X - width / 2, target.Y - height / 2, target.X + width / 2, target.Y + height / 2);
            ViewCache.CameraCache.CameraInfoWorld = new Brimeto.Vce.GraphicsEngineHoops.CameraInfo(target, new Brimeto.Vce.Geometry.UnitVector3D(up.X, up.Y, up.Z));
        }

        /// <summary>How many times the view was redrawn.</summary>
        public int DisplayUpdates { get; private set; }

        public void UpdateDisplay() => DisplayUpdates++;

        // The view as the UI SDK's edits see it (IViewSupportsCursor): its transforms and the cursor it shows; the graphics
        // engine is not here, so the view finds no snaps, keeps no selection of its own and hands out no drawing control.
        public Brimeto.Vce.Geometry.Matrix4D WorldToUCS => UCSToWorld == null ? null : Brimeto.Vce.Geometry.Matrix4D.Inverse(UCSToWorld);

        public Brimeto.Sdk.UserInterfaces.ViewCursorType HostCursor { get; set; }

        public Brimeto.Sdk.Interfaces.UI.VceModifierKeys VceModifierKeys
            => ((Control.ModifierKeys & Keys.Shift) != 0 ? Brimeto.Sdk.Interfaces.UI.VceModifierKeys.Shift : 0)
             | ((Control.ModifierKeys & Keys.Control) != 0 ? Brimeto.Sdk.Interfaces.UI.VceModifierKeys.Control : 0)
             | ((Control.ModifierKeys & Keys.Alt) != 0 ? Brimeto.Sdk.Interfaces.UI.VceModifierKeys.Alt : 0);

        private Brimeto.Sdk.UserInterfaces.CursorDisplayControl cursorDisplayControl;

        public Brimeto.Sdk.UserInterfaces.CursorDisplayControl CursorDisplayControl
            => cursorDisplayControl ?? (cursorDisplayControl = new Brimeto.Sdk.UserInterfaces.CursorDisplayControl());

        public IMemberManagement ViewContainer => Members;

        public bool LeftRightButtonsDown => (Control.MouseButtons & (MouseButtons.Left | MouseButtons.Right)) == (MouseButtons.Left | MouseButtons.Right);

        public System.Collections.Generic.IReadOnlyDictionary<uint, System.Collections.Generic.IDictionary<Guid, System.Collections.Generic.IReadOnlyList<int>>> SubSelectedTriangles { get; }
            = new System.Collections.Generic.Dictionary<uint, System.Collections.Generic.IDictionary<Guid, System.Collections.Generic.IReadOnlyList<int>>>();

        public System.Collections.Generic.IReadOnlyDictionary<uint, System.Collections.Generic.IReadOnlyList<uint>> SubSelectedSourcedSnapIns { get; }
            = new System.Collections.Generic.Dictionary<uint, System.Collections.Generic.IReadOnlyList<uint>>();

        public bool SupportsVisualSnaps() => false;

        public Brimeto.Vce.Geometry.Point3D TransformScreenToWorld(Brimeto.Vce.Geometry.Point3D screenPoint)
            => System.Linq.Enumerable.First(Brimeto.Vce.Geometry.Matrix4D.Inverse(WorldToScreen).TransformPoints(new[] { screenPoint }));

        /// <summary>The point snaps are measured from.</summary>
        public Brimeto.Vce.Geometry.Point3D SnapFromPoint { get; private set; } = Brimeto.Vce.Geometry.Point3D.Undefined;

        public void SetSnapFromPoint(Brimeto.Vce.Geometry.Point3D point) => SnapFromPoint = point;

        public void InvalidateSelectionForVisualSnaps(bool invalidate) { }

        public bool GetSnapPoint(out Brimeto.Vce.Geometry.Point3D snapPoint, out SnapMode snapMode, out uint snappedTo)
        {
            snapPoint = Brimeto.Vce.Geometry.Point3D.Undefined;
            snapMode = default(SnapMode);
            snappedTo = 0;
            return false;
        }

        public void GetObjectSnapUnderCursor(Point screenPoint, SnapMode[] runningSnaps, Brimeto.Sdk.Interfaces.UI.SnappingFilterFuncDelegate snappingFilter) { }

        public Brimeto.Sdk.Interfaces.UI.IViewNativeDrawingInstructions NewDrawingControl(int penWidth, Color penColor, Brimeto.Sdk.Interfaces.UI.ReasonToDraw reason) => null;

        public void RemoveCadGrips() { }

        public void RemoveSnapsAndSnapPoints() { }

        /// <summary>The serial numbers of the scans the view shows.</summary>
        public System.Collections.Generic.List<uint> GetVisibleScans() => ((Brimeto.Vce.GraphicsEngineHoops.HoopsViewCache)ViewCache).GetVisibleScans();

        /// <summary>The grid position of a page (screen) position: a plan view's project coordinates are grid coordinates.</summary>
        public Brimeto.Vce.Geometry.Point3D ConvertPageToGrid(Brimeto.Vce.Geometry.Point3D point) => ConvertPageToProject(point);
        /// <summary>Whether the view shows a sheet of a plan set (its members are a basic sheet).</summary>
        public bool IsSheetView => Members is Brimeto.Vce.PlanSet.BasicSheet;
        private bool suppressHoopsUpdate;

        /// <summary>Whether the view's redraws are held back; holds or releases them.</summary>
        public bool GetSuppressHoopsUpdate() => suppressHoopsUpdate;

        public void SuppressHoopsUpdate(bool suppress) => suppressHoopsUpdate = suppress;

        /// <summary>The width and height the camera sees.</summary>
        public double[] GetCameraField() => new double[] { CameraArea.Width, CameraArea.Height };
    }
}
