// Stand-in for Brimeto.Vce.UI.HoopsControls.Hoops3dView of the host application: the 3-D view control the host draws with
// its graphics engine, which is not here. Plain: it keeps the serial numbers it is told to show alone and counts the zooms
// to extents; its cache holds what it shows.
using System;
using Brimeto.Vce.GraphicsEngineHoops;

namespace Brimeto.Vce.UI.HoopsControls
{
    public class Hoops3dView : Brimeto.Vce.UI.Controls.HoopsViewBase, IDisposable
    {
        public HoopsViewCache ViewCache { get; } = new HoopsViewCache();

        /// <summary>Whether the view shows only the members of <see cref="SpecificSerials"/>.</summary>
        public bool UseSpecificSerials { get; set; }

        public uint[] SpecificSerials { get; private set; } = new uint[0];

        public int ZoomExtentsCount { get; private set; }

        public event EventHandler Disposed;

        public void SetSpecificSerialsForView(uint[] serialNumbers, bool update) => SpecificSerials = serialNumbers ?? new uint[0];

        public void ZoomExtents() => ZoomExtentsCount++;

        public void Dispose() => Disposed?.Invoke(this, EventArgs.Empty);

        /// <summary>The serial number of the view filter the view shows through (0 for none).</summary>
        public uint ViewFilter { get; set; }

        /// <summary>A project position as a point on the view's page. The plain view has no camera: its page is the project's
        /// plan at one pixel a unit, with the page's y downwards.</summary>
        public Brimeto.Vce.Geometry.Point3D ConvertProjectToPage(Brimeto.Vce.Geometry.Point3D position)
            => new Brimeto.Vce.Geometry.Point3D(position.X, -position.Y, 0);
    }
}
