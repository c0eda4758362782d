// Stand-in for Brimeto.Vce.UI.HoopsControls.HoopsPlanView of the host application's SDK: the renderer's plan view, plain
// (no renderer is here): it keeps its view transform and the last polygon selection it was given, and raises its
// view-changed event when told.
using System;
using Brimeto.Vce.Geometry;
using Brimeto.Vce.UI.Controls;

namespace Brimeto.Vce.UI.HoopsControls
{
    public class HoopsPlanView : HoopsViewBase
    {
        /// <summary>The view's cache: its world-to-view transform.</summary>
        public PlanViewCache ViewCache { get; } = new PlanViewCache();

        /// <summary>Whether a polygon selection is under way in the view.</summary>
        public bool PolygonSelectionStarted { get; set; }

        /// <summary>The last polygon (in world coordinates) the view selected inside.</summary>
        public Point3D[] SelectionPolygon { get; private set; } = new Point3D[0];

        public event EventHandler WindowViewChanged;

        /// <summary>Selects inside the polygon, given in view coordinates (kept in world coordinates).</summary>
        public void GetPolygonSelection(Point3D[] polygon)
        {
            SelectionPolygon = System.Linq.Enumerable.ToArray(ViewCache.Transform.TransformPoints(polygon));
        }

        public void FireWindowViewChangedEvent() => WindowViewChanged?.Invoke(this, EventArgs.Empty);

        /// <summary>The plan view's cached view state.</summary>
        public class PlanViewCache
        {
            public Matrix4D Transform { get; set; } = new Matrix4D();
        }
    }
}
