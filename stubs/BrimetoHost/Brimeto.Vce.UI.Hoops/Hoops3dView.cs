// Stand-in for Brimeto.Vce.UI.Hoops.Hoops3dView of the host application: the 3-D view window, showing a 3-D view control.
// Plain: it keeps its limit box switch, the point it was last centred on, whether its view events are on and whether it
// shows the wait cursor.
using Brimeto.Vce.Geometry;
using Brimeto.Vce.Graphics;
using Brimeto.Vce.UI.Interfaces;

namespace Brimeto.Vce.UI.Hoops
{
    public class Hoops3dView : ViewWindowBase, IHoopsView, IThreeDView
    {
        private bool limitBoxActive;
        private bool dynamicPixelPickCursor;

        /// <summary>The view control the window shows.</summary>
        public object View { get; } = new Brimeto.Vce.UI.HoopsControls.Hoops3dView();

        public bool UseWaitCursorInView { get; set; }

        /// <summary>Whether the view answers the mouse (its view events are attached).</summary>
        public bool ViewEventsOn { get; private set; } = true;

        /// <summary>The point the view was last centred on.</summary>
        public Point3D? Center { get; private set; }

        public void RemoveViewEvents() => ViewEventsOn = false;

        public void SetViewEvents() => ViewEventsOn = true;

        public override IViewState GetViewState() => new ViewState(this);

        public void SaveDynamicPixelPickCursor(bool dynamic) => dynamicPixelPickCursor = dynamic;

        public bool IsSdeDefined() => false;

        public bool SdeBoundingBox(out Point3D min, out Point3D max)
        {
            min = max = default(Point3D);
            return false;
        }

        public bool IsLimitSlicerView() => false;

        public bool LimitBoxActive() => limitBoxActive;

        public void ActivateLimitBox(bool activate) => limitBoxActive = activate;

        /// <summary>Centres the view on the point; gives back the translation the view now draws with (the point).</summary>
        public double[] CenterView(Point3D point)
        {
            Center = point;
            return new[] { point.X, point.Y, point.Z };
        }

        void IHoopsView.CenterView(Point3D point) => CenterView(point);
    

        public bool IsPlanView() => false;

        public bool CanCenterView() => true;
        public Hoops3dView()
        {
        }

        /// <summary>A view window drawing from a cache of the given kind.</summary>
        public Hoops3dView(GraphicCacheType cacheType)
        {
            CacheType = cacheType;
        }

        public GraphicCacheType CacheType { get; }

        /// <summary>Whether the window shows its close box.</summary>
        public bool ControlBox { get; set; } = true;

        /// <summary>The serial number of the limit box the window cuts its view to (0: none).</summary>
        public uint LimitBoxSerial { get; set; }

        /// <summary>The serial number of the view filter the window shows through.</summary>
        public uint ViewFilter
        {
            get => ((Brimeto.Vce.UI.HoopsControls.Hoops3dView)View).ViewFilter;
            set => ((Brimeto.Vce.UI.HoopsControls.Hoops3dView)View).ViewFilter = value;
        }

        /// <summary>The saved state of a plain 3-D view window.</summary>
        [System.Serializable]
        public class Hoops3dViewState : ViewState
        {
            public Hoops3dViewState(IViewWindow view) : base(view) { }
        }

        /// <summary>Raised when the view's camera changes (the plain view has no camera of its own to change).</summary>
        public event System.EventHandler WindowViewChanged;

        public bool Is3dView() => true;

        public bool IsSheetView() => false;

        public bool IsSurfaceSlicerView() => false;

        /// <summary>Whether the window is being closed (it is disposing).</summary>
        public bool IsBeingDisposed => Disposing || IsDisposed;

        private bool limitBoxEditing;

        public bool LimitBoxEditing() => limitBoxEditing;

        public void EditLimitBox(bool edit) => limitBoxEditing = edit;

        /// <summary>The serial number of the entity whose grips the view shows last (0: none).</summary>
        public uint GripsShownFor { get; private set; }

        public void GetGrips(uint serialNumber) => GripsShownFor = serialNumber;

        /// <summary>Raised when the view's limit box is switched on or off (the stand-in's views switch it without telling).</summary>
        public event System.EventHandler LimitBoxActivationChanged;

        /// <summary>The direction the view looks along.</summary>
        public Brimeto.Vce.Geometry.Vector3D ViewDirection { get; set; } = new Brimeto.Vce.Geometry.Vector3D(0.0, 0.0, -1.0);
}
}
