// Stand-in for the host's smart picking (the UI SDK's ISmartPickingUtilities): picking a point on a scan in a view. The
// runner shows no views, so no pick is ever found.
using System;
using Brimeto.Sdk.UI;
using Brimeto.Vce.Geometry;
using Brimeto.Vce.Graphics;

namespace Brimeto.Host.Runner
{
    public class RunnerSmartPicking : ISmartPickingUtilities
    {
        public event EventHandler PostPickPoint;
        public event EventHandler PrePickPoint;

        public PickerType PickType { get; set; }

        public bool IsPickingFound => false;

        public Point3D PickingResult => Point3D.Undefined;

        public Guid GetSelectedScanGuidIfPickingFound() => Guid.Empty;

        public Action LoadedAction { get; set; }

        public Action UnloadedAction { get; set; }
    }
}
