using Itjp.Ijcad.EditorInput;
using Itjp.Ijcad.Geometry;
using System;

namespace EVNETO.Common.Interaction
{
    /// <summary>
    /// While alive, shows an auxiliary line from the start point to the cursor, kept horizontal
    /// or vertical (whichever is nearer); ResultPoint is the last end point shown.
    /// </summary>
    public class AuxiliaryLinePointMonitor : IDisposable
    {
        private readonly Editor _editor;
        private readonly Point3d _start;

        public AuxiliaryLinePointMonitor(Editor editor, Point3d startPoint)
        {
            _editor = editor;
            _start = startPoint;
            ResultPoint = startPoint;
            _editor.PointMonitor += OnPointMonitor;
        }

        public Point3d ResultPoint { get; private set; }

        public PromptPointOptions GetEndPointOptions(string message)
        {
            return new PromptPointOptions(message) { UseBasePoint = true, BasePoint = _start };
        }

        private void OnPointMonitor(object sender, PointMonitorEventArgs e)
        {
            var p = e.Context.RawPoint;
            var d = p - _start;
            ResultPoint = Math.Abs(d.X) >= Math.Abs(d.Y) ? new Point3d(p.X, _start.Y, _start.Z) : new Point3d(_start.X, p.Y, _start.Z);
            e.Context.DrawContext.Geometry.WorldLine(_start, ResultPoint);
        }

        public void Dispose()
        {
            _editor.PointMonitor -= OnPointMonitor;
        }
    }
}
