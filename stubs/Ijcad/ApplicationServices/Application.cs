// Stand-in for the CAD system's Itjp.Ijcad.ApplicationServices.Application: same session as Core.Application.
using System;

namespace Itjp.Ijcad.ApplicationServices
{
    public static class Application
    {
        public static DocumentCollection DocumentManager => Core.Application.DocumentManager;
        public static object GetSystemVariable(string name) => Core.Application.GetSystemVariable(name);
        public static void SetSystemVariable(string name, object value) => Core.Application.SetSystemVariable(name, value);
        public static Windows.Window MainWindow => Core.Application.MainWindow;
        public static System.Windows.Forms.DialogResult ShowModalDialog(System.Windows.Forms.IWin32Window owner, System.Windows.Forms.Form form) => form.ShowDialog(owner);
        /// <summary>
        /// The owner handle goes unused on this path, whereas the real host parents the dialog to
        /// it.
        /// </summary>
        public static System.Windows.Forms.DialogResult ShowModalDialog(IntPtr owner, System.Windows.Forms.Form form) => Core.Application.ShowModalDialog(owner, form);
        public static bool? ShowModalWindow(IntPtr owner, System.Windows.Window window, bool persistSizeAndPosition) => Core.Application.ShowModalWindow(owner, window, persistSizeAndPosition);
        public static bool? ShowModalWindow(System.Windows.Window window) => Core.Application.ShowModalWindow(window);
        public static System.Windows.Forms.DialogResult ShowModalDialog(System.Windows.Forms.Form form) => Core.Application.ShowModalDialog(form);
        public static void ShowModelessWindow(System.Windows.Window window) => Core.Application.ShowModelessWindow(window);
        public static void ShowAlertDialog(string message) => Core.Application.ShowAlertDialog(message);

        public static event EventHandler Idle
        {
            add => Core.Application.Idle += value;
            remove => Core.Application.Idle -= value;
        }

        public static event EventHandler BeginQuit
        {
            add => Core.Application.BeginQuit += value;
            remove => Core.Application.BeginQuit -= value;
        }

        public static object AcadApplication => Core.Application.AcadApplication;

        public static void AddObjectContextMenuExtension(Runtime.RXClass rxClass, Windows.ContextMenuExtension menu) => Core.Application.AddObjectContextMenuExtension(rxClass, menu);

        public static void RemoveObjectContextMenuExtension(Runtime.RXClass rxClass, Windows.ContextMenuExtension menu) => Core.Application.RemoveObjectContextMenuExtension(rxClass, menu);
    }
}
