// Stand-in for Brimeto.Vce.UI.UIManager.MainWindow of the host application's SDK: a plain in-memory version with only the members the parts call.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace Brimeto.Vce.UI.UIManager
{
    /// <summary>The host's main window: a plain form.</summary>
    public class MainWindow : IWin32Window, Brimeto.Vce.UI.Interfaces.IMainWindow
    {
        public MainWindow() { Form = new Form { Text = "Brimeto host stand-in", Width = 1024, Height = 768 }; }
        public Form Form { get; }
        public AppViewManager AppViewManager { get; } = new AppViewManager();
        /// <summary>The host's command panel area: which command panels are shown, the top one last.</summary>
        public CommandHost CommandHost { get; } = new CommandHost();
        /// <summary>The application's toolbars and menus.</summary>
        public Infragistics.Win.UltraWinToolbars.UltraToolbarsManager AppToolbar { get; } = new Infragistics.Win.UltraWinToolbars.UltraToolbarsManager();
            /// <summary>The main window's docked panes.</summary>
        public Infragistics.Win.UltraWinDock.UltraDockManager AppDockManager { get; } = new Infragistics.Win.UltraWinDock.UltraDockManager();
        /// <summary>The tabs of the view windows.</summary>
        public Infragistics.Win.UltraWinTabbedMdi.UltraTabbedMdiManager AppMdiManager { get; } = new Infragistics.Win.UltraWinTabbedMdi.UltraTabbedMdiManager();

        /// <summary>The main window as the owner of a dialog: its form's handle.</summary>
        public IntPtr Handle => Form.Handle;

        /// <summary>Runs work with the host's progress bar.</summary>
        public HostProgressBar IProgressBar { get; } = new HostProgressBar();

        /// <summary>The project explorer pane.</summary>
        public Brimeto.Vce.UI.ProjectExplorer2.ExplorerData ProjectExplorer => Brimeto.Vce.UI.ProjectExplorer2.ExplorerData.TheExplorer;

        /// <summary>The pane of connected devices.</summary>
        public DevicePane DevicePane { get; } = new DevicePane();

        /// <summary>The main window as the form it is.</summary>
        public static explicit operator Form(MainWindow window) => window.Form;

        Brimeto.Vce.UI.Interfaces.IViewManager Brimeto.Vce.UI.Interfaces.IMainWindow.AppViewManager => AppViewManager;

        /// <summary>The tabs of the view windows, as the main window's MDI manager keeps them: each open view has a tab, a view
        /// opened since last asked gets one in the last group, and the newest view's tab is the active one.</summary>
        Infragistics.Win.UltraWinTabbedMdi.UltraTabbedMdiManager Brimeto.Vce.UI.Interfaces.IMainWindow.AppMdiManager
        {
            get
            {
                foreach (Control view in AppViewManager.Views.OfType<Control>())
                {
                    if (AppMdiManager.TabFromForm(view) != null)
                        continue;
                    if (AppMdiManager.TabGroups.Count == 0)
                        AppMdiManager.TabGroups.Add(new Infragistics.Win.UltraWinTabbedMdi.MdiTabGroup());
                    var tab = new Infragistics.Win.UltraWinTabbedMdi.MdiTab(AppMdiManager, AppMdiManager.TabGroups.Last()) { Form = view };
                    AppMdiManager.ActiveTab = tab;
                }
                return AppMdiManager;
            }
        }

        /// <summary>The help topic F1 opens while a command shows its panel (null: the main window's own).</summary>
        public string HelpTopic { get; private set; }

        public void SetHelpTopic(string topic) => HelpTopic = topic;

        public void ResetHelpTopic() => HelpTopic = null;
    }
}
