// Stand-in for Brimeto.Vce.UI.Hoops.HoopsRunView of the host application: the view window of a mobile-mapping run (the
// run's station view among them). Plain: it keeps whether it is a station view and whether it shows the wait cursor.
using Brimeto.Vce.UI.Interfaces;

namespace Brimeto.Vce.UI.Hoops
{
    public class HoopsRunView : ViewWindowBase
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
    }
}
