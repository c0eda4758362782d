// Stand-in for Brimeto.Vce.UI.UIManager.DevicePane of the host application: the main window's pane of connected devices, plain:
// the application chosen in it and the event raised when another is chosen.
using System;

namespace Brimeto.Vce.UI.UIManager
{
    public class DevicePane
    {
        public Brimeto.Vce.DeviceIo.DeviceApplication SelectedApplication { get; private set; }

        public event EventHandler SelectedApplicationChanged;

        /// <summary>Chooses the application and one of its device's folders.</summary>
        public void Select(Brimeto.Vce.DeviceIo.DeviceApplication application, string root)
        {
            SelectedApplication = application;
            SelectedApplicationChanged?.Invoke(this, new Brimeto.Vce.DeviceIo.NodeSelectedEventArgs(root));
        }
    }
}
