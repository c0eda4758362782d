// Stand-in for the CAD library's Teigha.DatabaseServices.AbstractViewPE: view operations on a device view.
using System;
using System.Collections.Generic;
using Teigha.Geometry;
using Teigha.GraphicsInterface;
using Teigha.Runtime;
using Exception = Teigha.Runtime.Exception;

namespace Teigha.DatabaseServices
{
    [Serializable]
    public class AbstractViewPE : IDisposable
    {
        public AbstractViewPE(Teigha.GraphicsSystem.View view) { View = view; }
        public Teigha.GraphicsSystem.View View { get; }
        /// <summary>The extents of what the view shows; false, since the plain renderer holds no drawn geometry.</summary>
        public bool GetViewExtents(BoundBlock3d extents) => false;
        /// <summary>Fits the view to the box: the field becomes the box's size.</summary>
        public void ZoomExtents(BoundBlock3d extents)
        {
            var w = extents.GetMaximumPoint().X - extents.GetMinimumPoint().X;
            var h = extents.GetMaximumPoint().Y - extents.GetMinimumPoint().Y;
            if (w > 0 && h > 0) View.Zoom(Math.Min(View.FieldWidth / w, View.FieldHeight / h));
        }
        public void Dispose() { }
    }
}
