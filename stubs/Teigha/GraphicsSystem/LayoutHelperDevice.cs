// Stand-in for the CAD library's Teigha.GraphicsSystem.LayoutHelperDevice: the device that shows a drawing's active layout. Plain stand-in: it keeps the size and one view, nothing is drawn.
using System;
using System.Collections.Generic;
using Teigha.Geometry;

namespace Teigha.GraphicsSystem
{
    [Serializable]
    public class LayoutHelperDevice : IDisposable
    {
        private LayoutHelperDevice(Device device, ContextForDbDatabase context) { Device = device; Context = context; }
        public Device Device { get; }
        public ContextForDbDatabase Context { get; }
        public static LayoutHelperDevice SetupActiveLayoutViews(Device device, ContextForDbDatabase context) => new LayoutHelperDevice(device, context);
        public System.Drawing.Color BackgroundColor { get; set; }
        public System.Drawing.Rectangle Size { get; private set; }
        public View ActiveView { get; } = new View();
        public bool IsDisposed { get; private set; }
        public void SetLogicalPalette(System.Drawing.Color[] palette) => Device.SetLogicalPalette(palette);
        public void OnSize(System.Drawing.Rectangle rect) { Size = rect; }
        public void Update() { }
        public void Dispose() { IsDisposed = true; }
    }
}
