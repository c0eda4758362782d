// Stand-in for Brimeto.Vce.UI.Hoops.HoopsRunViewMx7 of the host application: the station view of a first-kind (MX7) run: the
// run it shows and the 3-D view control it shows it in. Plain: it draws nothing. It is no IRunView of the stand-in: the
// commands that set a run view up activate it as the form the host's views are, which the stand-in's views are not.
using Brimeto.Vce.UI.Interfaces;

namespace Brimeto.Vce.UI.Hoops
{
    [ViewWindow(false), System.Runtime.InteropServices.Guid("6B0C3E0A-57C1-4F6E-9D43-2C1B7A0E5106")]
    public class HoopsRunViewMx7 : ViewWindowBase, IHoopsThreeDView
    {
        /// <summary>The run shown (set by the host's set-current-run command).</summary>
        public Brimeto.Vce.Data.MobileMapping.MobileMappingRun CurrentRun { get; set; }

        /// <summary>The view control the window shows.</summary>
        public Brimeto.Vce.UI.HoopsControls.Hoops3dView m_View = new Brimeto.Vce.UI.HoopsControls.Hoops3dView();

        /// <summary>The window shows a run's stations.</summary>
        public bool IsMobileMappingStationView => true;

        private bool suppressHoopsUpdate;

        public bool GetSuppressHoopsUpdate() => suppressHoopsUpdate;

        public void SuppressHoopsUpdate(bool suppressHoopsUpdate) => this.suppressHoopsUpdate = suppressHoopsUpdate;

        public override IViewState GetViewState() => new ViewState(this);
    }
}
