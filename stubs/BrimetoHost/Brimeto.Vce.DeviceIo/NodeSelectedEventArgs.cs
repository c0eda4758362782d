// Stand-in for Brimeto.Vce.DeviceIo.NodeSelectedEventArgs of the host application's SDK: a folder of a device was chosen in the device pane.
using System;

namespace Brimeto.Vce.DeviceIo
{
    public class NodeSelectedEventArgs : EventArgs
    {
        public NodeSelectedEventArgs(string selectedRoot) => SelectedRoot = selectedRoot;

        /// <summary>The chosen folder on the device.</summary>
        public string SelectedRoot { get; }
    }
}
