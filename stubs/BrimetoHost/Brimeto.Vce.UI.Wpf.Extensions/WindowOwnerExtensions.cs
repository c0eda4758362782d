// Stand-in for the host SDK's WPF window helpers (Brimeto.Vce.UI.Wpf.Extensions): makes a WinForms form the owner of a WPF window.
namespace Brimeto.Vce.UI.Wpf.Extensions
{
    public static class WindowOwnerExtensions
    {
        public static void SetWindowOwner(this System.Windows.Window window, System.Windows.Forms.Form owner)
        {
            if (owner != null)
                new System.Windows.Interop.WindowInteropHelper(window).Owner = owner.Handle;
        }
    }
}
