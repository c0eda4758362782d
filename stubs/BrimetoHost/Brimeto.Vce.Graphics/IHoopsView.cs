// Stand-in for Brimeto.Vce.Graphics.IHoopsView of the host application's SDK: a 3-D view of the graphics engine.
namespace Brimeto.Vce.Graphics
{
    public interface IHoopsView
    {
        /// <summary>Keeps the choice of the dynamic pixel-pick cursor in the view's settings.</summary>
        void SaveDynamicPixelPickCursor(bool dynamic);

        /// <summary>Whether the view shows scan data.</summary>
        bool IsSdeDefined();

        /// <summary>The box around the scan data the view shows; false when it shows none.</summary>
        bool SdeBoundingBox(out Brimeto.Vce.Geometry.Point3D min, out Brimeto.Vce.Geometry.Point3D max);
            /// <summary>The graphics view the window shows (a 3-D view, a plan view, ...).</summary>
        object View { get; }

        /// <summary>Whether the view is a limit slicer's view.</summary>
        bool IsLimitSlicerView();

        /// <summary>Whether the view's limit box is on.</summary>
        bool LimitBoxActive();

        void ActivateLimitBox(bool activate);

        /// <summary>Centres the view on the point.</summary>
        void CenterView(Brimeto.Vce.Geometry.Point3D point);
    

        /// <summary>Whether the view looks straight down (a plan view).</summary>
        bool IsPlanView();

        /// <summary>Whether the view can centre on a point.</summary>
        bool CanCenterView();

        /// <summary>Raised when the view's camera changes.</summary>
        event System.EventHandler WindowViewChanged;

        /// <summary>The serial number of the limit box the view is cut to (0: none; 1: one is to be made).</summary>
        uint LimitBoxSerial { get; set; }

        /// <summary>What kind of view it is: a 3-D view, a plan sheet view, a surface slicer's view.</summary>
        bool Is3dView();
        bool IsSheetView();
        bool IsSurfaceSlicerView();

        /// <summary>Whether the view is being closed.</summary>
        bool IsBeingDisposed { get; }

        /// <summary>Whether the view's limit box is being edited with its grips; starts or ends that editing.</summary>
        bool LimitBoxEditing();
        void EditLimitBox(bool edit);

        /// <summary>Shows the grips of the entity of that serial number.</summary>
        void GetGrips(uint serialNumber);

        /// <summary>Raised when the view's limit box is switched on or off.</summary>
        event System.EventHandler LimitBoxActivationChanged;
}
}
