// Stand-in for the CAD library's Teigha.DatabaseServices.AbstractViewportData: the view data of a viewport object. Plain stand-in: no device shows the drawing, so it has no view.
using System;
using System.Collections.Generic;
using Teigha.Geometry;
using Teigha.Runtime;
using Exception = Teigha.Runtime.Exception;

namespace Teigha.DatabaseServices
{
    [Serializable]
    public class AbstractViewportData : IDisposable
    {
        public AbstractViewportData(DBObject viewport) { Viewport = viewport; }
        public DBObject Viewport { get; }
        /// <summary>The device view showing the viewport; null, since the plain renderer keeps none per viewport.</summary>
        public Teigha.GraphicsSystem.View GsView => null;
        public void SetView(Teigha.GraphicsSystem.View view) { }
        public void Dispose() { }
    }
}
