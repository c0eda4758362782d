// Stand-in for the CAD system's Itjp.Ijcad.Windows.Window: a host window (the main window, a drawing's
// window). The stand-in host shows none on screen: each is a hidden WinForms form, made when its handle
// is first asked for, so dialogs and panels can take it as their owner.
using System;

namespace Itjp.Ijcad.Windows
{
    public class Window : System.Windows.Forms.IWin32Window
    {
        private System.Windows.Forms.Form _form;

        public IntPtr Handle => (_form ?? (_form = new System.Windows.Forms.Form { ShowInTaskbar = false })).Handle;

        public void Focus() { }
    }
}
