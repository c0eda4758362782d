// Stand-in for the CAD system's Itjp.Ijcad.Windows.Window: the host's main window. The stand-in
// host has none on screen, so its handle is zero and dialogs have no owner.
using System;

namespace Itjp.Ijcad.Windows
{
    public class Window : System.Windows.Forms.IWin32Window
    {
        public IntPtr Handle => IntPtr.Zero;

        public void Focus() { }
    }
}
