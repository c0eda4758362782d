// Stand-in for Brimeto.Vce.UI.Hoops.HoopsRunView of the host application: the view window of a mobile-mapping run (the
// run's station view among them). Plain: it keeps whether it is a station view and whether it shows the wait cursor.
using Brimeto.Vce.UI.Interfaces;

namespace Brimeto.Vce.UI.Hoops
{
    [ViewWindow(false), System.Runtime.InteropServices.Guid("6B0C3E0A-57C1-4F6E-9D43-2C1B7A0E5105")]
    public class HoopsRunView : ViewWindowBase, Brimeto.Vce.Data.MobileMapping.Visualization.IRunView, IHoopsThreeDView, Brimeto.Vce.Graphics.IUseViewFilter
    {
        public bool IsMobileMappingStationView { get; set; }

        public bool UseWaitCursorInView { get; set; }

        public override bool IsStationView() => IsMobileMappingStationView;

        public override IViewState GetViewState() => new ViewState(this);
    
        /// <summary>Closes every run view the application's windows show.</summary>
        public static void CloseAllRunViews()
        {
            foreach (var manager in Brimeto.Vce.UI.UIManager.AppViewManager.Managers)
                foreach (var view in System.Linq.Enumerable.ToList(System.Linq.Enumerable.OfType<HoopsRunView>(manager.Views)))
                {
                    manager.CloseViewWindow(view);
                    view.Dispose();
                }
        }

        /// <summary>The capture device a generic run view shows (empty for a side or panoramic view).</summary>
        public string GenericDeviceName { get; private set; }

        /// <summary>How the view shows the run, and the side it looks to.</summary>
        public Brimeto.Vce.Data.MobileMapping.Visualization.MobileMappingRunVisualizationMode VisualizationMode { get; set; }

        public Brimeto.Vce.Data.MobileMapping.Visualization.ObliqueCameraOrientation Side { get; set; }

        /// <summary>The run and time the view shows.</summary>
        public Brimeto.Vce.Data.MobileMapping.Visualization.CarrierRun CarrierRun { get; } = new Brimeto.Vce.Data.MobileMapping.Visualization.CarrierRun();

        /// <summary>The time shown.</summary>
        public Brimeto.Vce.Core.TransactedValue<Brimeto.Vce.Data.MobileMapping.Time.TimeStamp> RunFrameTimeStamp => CarrierRun.ContainerRunFrameTimeStamp.Value;

        /// <summary>The run's frames (the stand-in draws none).</summary>
        public int RunFrameCount => 0;

        public int RunFrameId => 0;

        /// <summary>Whether the view follows the master run, updates with it and changes its window view.</summary>
        public bool CallUpdateRunView { get; set; }

        public bool UseOwnerRunMasterValue { get; set; }

        public bool ChangeWindowView { get; set; }

        /// <summary>The view filter the view shows its members through.</summary>
        public uint ViewFilter { get; set; }

        private bool suppressHoopsUpdate;

        public bool GetSuppressHoopsUpdate() => suppressHoopsUpdate;

        public void SuppressHoopsUpdate(bool suppressHoopsUpdate) => this.suppressHoopsUpdate = suppressHoopsUpdate;

        /// <summary>The view follows the master run's time.</summary>
        public void SyncRunTimeStamp()
            => CarrierRun.ContainerRunFrameTimeStamp.Value = Brimeto.Vce.Data.MobileMapping.Visualization.OwnerRunMaster.Instance.CarrierRun.ContainerRunFrameTimeStamp.Value;

        /// <summary>Sets what the view shows: the mode, the side and the capture device.</summary>
        public void SetViewParameter(Brimeto.Vce.Data.MobileMapping.Visualization.MobileMappingRunVisualizationMode mode,
            Brimeto.Vce.Data.MobileMapping.Visualization.ObliqueCameraOrientation orientation, string deviceName)
        {
            VisualizationMode = mode;
            Side = orientation;
            GenericDeviceName = deviceName;
        }

        /// <summary>How many times the view was turned to the camera image (the stand-in draws nothing).</summary>
        public int CameraImageCenterings { get; private set; }

        public void CenterOnCameraImage() => CameraImageCenterings++;

    }
}
