// Stand-in for the CAD system's Itjp.Ijcad.EditorInput.PointMonitorEventArgs.
using System;
using Itjp.Ijcad.Geometry;
namespace Itjp.Ijcad.EditorInput
{
    public class PointMonitorEventArgs : EventArgs
    {
        internal PointMonitorEventArgs(Point3d point) { Context = new InputPointContext(point); }
        public InputPointContext Context { get; }
        public void AppendToolTipText(string text) => ToolTipText += text;
        public string ToolTipText { get; private set; } = "";
    }
}
