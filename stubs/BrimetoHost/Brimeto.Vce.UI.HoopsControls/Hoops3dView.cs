// Stand-in for Brimeto.Vce.UI.HoopsControls.Hoops3dView of the host application: the 3-D view control the host draws with
// its graphics engine, which is not here. Plain: it keeps the serial numbers it is told to show alone and counts the zooms
// to extents; its cache holds what it shows.
using System;
using Brimeto.Vce.GraphicsEngineHoops;

namespace Brimeto.Vce.UI.HoopsControls
{
    public class Hoops3dView : Brimeto.Vce.UI.Controls.HoopsViewBase, IDisposable
    {
        public HoopsViewCache ViewCache { get; } = new HoopsViewCache();

        /// <summary>Whether the view shows only the members of <see cref="SpecificSerials"/>.</summary>
        public bool UseSpecificSerials { get; set; }

        public uint[] SpecificSerials { get; private set; } = new uint[0];

        public int ZoomExtentsCount { get; private set; }

        public event EventHandler Disposed;

        public void SetSpecificSerialsForView(uint[] serialNumbers, bool update) => SpecificSerials = serialNumbers ?? new uint[0];

        public void ZoomExtents() => ZoomExtentsCount++;

        public void Dispose() => Disposed?.Invoke(this, EventArgs.Empty);

        /// <summary>The serial number of the view filter the view shows through (0 for none).</summary>
        public uint ViewFilter { get; set; }

        /// <summary>A project position as a point on the view's page. The plain view has no camera: its page is the project's
        /// plan at one pixel a unit, with the page's y downwards.</summary>
        public Brimeto.Vce.Geometry.Point3D ConvertProjectToPage(Brimeto.Vce.Geometry.Point3D position)
            => new Brimeto.Vce.Geometry.Point3D(position.X, -position.Y, 0);
        /// <summary>The scans the view shows alone, with their colours (or each scan's own colours).</summary>
        private uint[] specificScanSerials = new uint[0];
        private System.Drawing.Color[] specificScanColors = new System.Drawing.Color[0];

        public bool UseSpecificScanColors { get; private set; }

        public void SetSpecificScanSerialsForView(uint[] scanSerials, System.Drawing.Color[] colors, bool useScanColors)
        {
            specificScanSerials = scanSerials ?? new uint[0];
            specificScanColors = colors ?? new System.Drawing.Color[0];
            UseSpecificScanColors = useScanColors;
        }

        public uint[] GetSpecificScanSerialsForView() => specificScanSerials;

        public System.Drawing.Color[] GetSpecificScanSerialColors() => specificScanColors;

        public uint[] GetSpecificSerialsForView() => SpecificSerials;

        /// <summary>Whether drawing is held back, and how often the view was drawn again.</summary>
        public bool HoopsUpdateSuppressed { get; private set; }
        public int RedrawCount { get; private set; }

        public void SuppressHoopsUpdate(bool suppress) => HoopsUpdateSuppressed = suppress;

        public void Refresh() => UpdateDisplay();

        public void UpdateDisplay()
        {
            if (!HoopsUpdateSuppressed)
                RedrawCount++;
        }

        /// <summary>The members the view shows apart from the project (null: the project's).</summary>
        public object UniqueDataForView { get; set; }

        private bool limitBoxActive;

        public void ActivateLimitBox(bool activate, bool update) => limitBoxActive = activate;

        public bool LimitBoxActive() => limitBoxActive;

        public double VerticalScale { get; set; } = 1.0;
        public double VerticalTranslation { get; set; }

        private double[] modellingMatrix;

        public void SetModellingMatrix(double[] matrix) => modellingMatrix = matrix;

        public double[] GetModellingMatrix() => modellingMatrix;

        /// <summary>The world extents the view shows.</summary>
        public double WorldLeft { get; private set; }
        public double WorldBottom { get; private set; }
        public double WorldRight { get; private set; }
        public double WorldTop { get; private set; }

        public void SetWorldExtents(double left, double bottom, double right, double top, bool update)
        {
            WorldLeft = left;
            WorldBottom = bottom;
            WorldRight = right;
            WorldTop = top;
        }

        /// <summary>The camera: where it stands, what it looks at, which way is up, the field it shows and its projection.</summary>
        private Brimeto.Vce.Geometry.Point3D cameraPosition = Brimeto.Vce.Geometry.Point3D.Undefined;
        private Brimeto.Vce.Geometry.Point3D cameraTarget = Brimeto.Vce.Geometry.Point3D.Undefined;
        private Brimeto.Vce.Geometry.Point3D cameraUp = new Brimeto.Vce.Geometry.Point3D(0, 1, 0);
        private double cameraWidth;
        private double cameraHeight;
        private string cameraProjection = Brimeto.Sdk.Core.Constants.InitialDisplayString;

        public void SetCamera(Brimeto.Vce.Geometry.Point3D position, Brimeto.Vce.Geometry.Point3D target, Brimeto.Vce.Geometry.Point3D up, double width, double height, string projection)
        {
            cameraPosition = position;
            cameraTarget = target;
            cameraUp = up;
            cameraWidth = width;
            cameraHeight = height;
            cameraProjection = projection;
        }

        public void GetCamera(out Brimeto.Vce.Geometry.Point3D position, out Brimeto.Vce.Geometry.Point3D target, out Brimeto.Vce.Geometry.Point3D up, out double width, out double height, out string projection)
        {
            position = cameraPosition;
            target = cameraTarget;
            up = cameraUp;
            width = cameraWidth;
            height = cameraHeight;
            projection = cameraProjection;
        }

        /// <summary>Switches the camera to a perspective or a parallel (orthographic) projection.</summary>
        public void SetProjection(bool perspective) => cameraProjection = perspective ? "perspective" : "orthographic";

        /// <summary>The point the view looks at: the camera's target (undefined before a camera is set).</summary>
        public Brimeto.Vce.Geometry.Point3D ComputeCenterPoint(bool selectedOnly) => cameraTarget;

        public HoopsPanel HoopsPanel { get; } = new HoopsPanel();

        public void SetAlternateRotationOrigin(bool show, double[] origin)
        {
            HoopsPanel.ShowRotationOrigin = show;
            HoopsPanel.RotationOrigin = origin;
        }

        /// <summary>The view's rotation (a quaternion or matrix as the engine keeps it) and its two turning angles.</summary>
        public double[] Rotation { get; set; }
        public double Alpha { get; set; }
        public double Beta { get; set; }

        private Brimeto.Vce.Graphics.LeftMouseModeType leftMouseMode = Brimeto.Vce.Graphics.LeftMouseModeType.PanMode;

        public void SetLeftMouseModeOperater(Brimeto.Vce.Graphics.LeftMouseModeType mode) => leftMouseMode = mode;

        public Brimeto.Vce.Graphics.LeftMouseModeType GetLeftMouseModeOperater() => leftMouseMode;

        /// <summary>The serial numbers of the scans the view shows.</summary>
        public System.Collections.Generic.List<uint> GetVisibleScans() => ViewCache.GetVisibleScans();

        /// <summary>Raised when the view's camera changes (the view fires it when it is turned or moved).</summary>
        public event System.EventHandler WindowViewChanged;

        public void FireWindowViewChangedEvent() => WindowViewChanged?.Invoke(this, System.EventArgs.Empty);
        /// <summary>Whether the view's redraws are held back.</summary>
        public bool GetSuppressHoopsUpdate() => HoopsUpdateSuppressed;

        /// <summary>The width and height the camera sees.</summary>
        public double[] GetCameraField()
        {
            GetCamera(out _, out _, out _, out double width, out double height, out _);
            return new[] { width, height };
        }

        /// <summary>Looks straight down (top) or along the Y axis (front) at the point, keeping the camera's distance and field.</summary>
        public void SetTopView(Brimeto.Vce.Geometry.Point3D center)
        {
            GetCamera(out var position, out var target, out _, out double width, out double height, out string projection);
            double distance = System.Math.Sqrt((position.X - target.X) * (position.X - target.X) + (position.Y - target.Y) * (position.Y - target.Y) + (position.Z - target.Z) * (position.Z - target.Z));
            if (distance <= 0.0 || double.IsNaN(distance)) distance = 1.0;
            SetCamera(new Brimeto.Vce.Geometry.Point3D(center.X, center.Y, center.Z + distance), center, new Brimeto.Vce.Geometry.Point3D(0.0, 1.0, 0.0), width, height, projection);
        }

        public void SetFrontView(Brimeto.Vce.Geometry.Point3D center)
        {
            GetCamera(out var position, out var target, out _, out double width, out double height, out string projection);
            double distance = System.Math.Sqrt((position.X - target.X) * (position.X - target.X) + (position.Y - target.Y) * (position.Y - target.Y) + (position.Z - target.Z) * (position.Z - target.Z));
            if (distance <= 0.0 || double.IsNaN(distance)) distance = 1.0;
            SetCamera(new Brimeto.Vce.Geometry.Point3D(center.X, center.Y - distance, center.Z), center, new Brimeto.Vce.Geometry.Point3D(0.0, 0.0, 1.0), width, height, projection);
        }

        /// <summary>Adds an entity to those the view shows alone.</summary>
        public void AddSpecificSerialForView(uint serialNumber) { if (System.Array.IndexOf(SpecificSerials, serialNumber) < 0) SpecificSerials = System.Linq.Enumerable.ToArray(System.Linq.Enumerable.Append(SpecificSerials, serialNumber)); }
    }
}
