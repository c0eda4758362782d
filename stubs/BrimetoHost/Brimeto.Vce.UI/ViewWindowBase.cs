// Stand-in for Brimeto.Vce.UI.ViewWindowBase of the host application's SDK: a window of the host's view area (a WinForms form that is no top-level window, so it is placed as a child control), with only the members the parts call.
using System.Windows.Forms;
using Brimeto.Vce.UI.Interfaces;

namespace Brimeto.Vce.UI
{
    public abstract class ViewWindowBase : Form, IViewWindow
    {
        protected ViewWindowBase()
        {
            TopLevel = false;
        }

        /// <summary>The title the view's tab shows.</summary>
        public string ViewTitle { get; private set; }

        public abstract IViewState GetViewState();

        /// <summary>Titles the view by its kind and what it shows.</summary>
        public void SetViewTitle(string viewKind, string subject)
        {
            ViewTitle = string.IsNullOrEmpty(subject) ? viewKind : viewKind + " - " + subject;
        }
            public virtual bool IsStationView() => false;

        /// <summary>Whether the view shows its grid lines.</summary>
        public bool GridsShown { get; private set; }

        public void ToggleGrids(bool show) => GridsShown = show;

        /// <summary>The state set on the view (the views read theirs through GetViewState).</summary>
        public IViewState SetState { get; private set; }

        public virtual void SetViewState(IViewState state) => SetState = state;

        public virtual bool CanClose { get; set; } = true;
        /// <summary>Called by the host before it closes the view; a handler may cancel.</summary>
        protected virtual void OnClosing(System.ComponentModel.CancelEventArgs e)
        {
        }

        /// <summary>The host's main window when the view is docked in it; null for a floating view.</summary>
        public Form MdiParent { get; set; }

        /// <summary>The help topic of the view.</summary>
        public virtual string HelpTopic => string.Empty;

        /// <summary>The container the view shows (the world view for a plan view), set by whoever opens it.</summary>
        public Brimeto.Vce.Interfaces.SnapIn.ISnapIn ViewContainer { get; set; }

        /// <summary>The colours of the view's tab, and of the tab while it is selected.</summary>
        public System.Drawing.Color TabColor { get; set; }
        public System.Drawing.Color TabSelectedColor { get; set; }

        /// <summary>Closes the view: it leaves the open views of the application's windows.</summary>
        public void Close()
        {
            foreach (var manager in Brimeto.Vce.UI.UIManager.AppViewManager.Managers)
                manager.CloseViewWindow(this);
            Dispose();
        }
    }
}
