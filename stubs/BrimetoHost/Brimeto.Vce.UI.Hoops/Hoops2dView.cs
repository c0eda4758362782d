// Stand-in for Brimeto.Vce.UI.Hoops.Hoops2dView of the host application's SDK: the 2-D view window of the renderer, plain:
// it shows a plan view, is no limit-slicer view and has no scan engine view defined.
using Brimeto.Vce.UI.Controls;
using Brimeto.Vce.UI.HoopsControls;
using Brimeto.Vce.UI.Interfaces;

namespace Brimeto.Vce.UI.Hoops
{
    public class Hoops2dView : ViewWindowBase, Brimeto.Vce.Graphics.IHoopsView, Brimeto.Vce.Graphics.IThreeDView
    {
        /// <summary>The view the window shows.</summary>
        public HoopsViewBase View { get; set; } = new HoopsPlanView();

        public bool IsLimitSlicerView() => false;

        public bool IsSdeDefined() => false;

        public override IViewState GetViewState() => new Hoops2dViewState(this);
            // As a graphics view window (Brimeto.Vce.Graphics.IHoopsView): its limit box switch and the point it was last centred on.
        object Brimeto.Vce.Graphics.IHoopsView.View => View;

        private bool limitBoxActive;

        public Brimeto.Vce.Geometry.Point3D? Center { get; private set; }

        public void SaveDynamicPixelPickCursor(bool dynamic) { }

        public bool SdeBoundingBox(out Brimeto.Vce.Geometry.Point3D min, out Brimeto.Vce.Geometry.Point3D max)
        {
            min = max = default(Brimeto.Vce.Geometry.Point3D);
            return false;
        }

        public bool LimitBoxActive() => limitBoxActive;

        public void ActivateLimitBox(bool activate) => limitBoxActive = activate;

        public void CenterView(Brimeto.Vce.Geometry.Point3D point) => Center = point;
    

        public bool IsPlanView() => true;

        /// <summary>The view the window shows.</summary>
        public HoopsViewBase Viewing => View;

        /// <summary>The saved state of a 2-D view: its camera's projection.</summary>
        [System.Serializable]
        public class Hoops2dViewState : ViewState
        {
            public Hoops2dViewState(Hoops2dView view) : base(view)
            {
                cameraProjection = (view?.View as HoopsPlanView)?.CameraProjection ?? "orthographic";
            }

            public string cameraProjection;
        }


        public bool CanCenterView() => true;

        /// <summary>Raised when the view's camera changes (the plain view has no camera of its own to change).</summary>
        public event System.EventHandler WindowViewChanged;

        /// <summary>The direction the view looks along: the plain plan view is never turned, so the one the reports take as from
        /// straight above.</summary>
        public Brimeto.Vce.Geometry.Vector3D GetCameraViewDirection() => new Brimeto.Vce.Geometry.Vector3D(0.0, 0.0, 1.0);
        /// <summary>The serial number of the limit box the window cuts its view to (0: none).</summary>
        public uint LimitBoxSerial { get; set; }

        public bool Is3dView() => false;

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
