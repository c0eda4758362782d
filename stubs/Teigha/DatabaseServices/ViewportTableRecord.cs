// Stand-in for the CAD library's Teigha.DatabaseServices.ViewportTableRecord: a model-space view (tile): its centre, size and place on screen.
using System;
using System.Collections.Generic;
using Teigha.Geometry;
using Teigha.Runtime;
using Exception = Teigha.Runtime.Exception;

namespace Teigha.DatabaseServices
{
    [Serializable]
    public class ViewportTableRecord : SymbolTableRecord
    {
        public Point2d CenterPoint { get; set; }
        public double Width { get; set; } = 1.0;
        public double Height { get; set; } = 1.0;
        public Point2d LowerLeftCorner { get; set; }
        public Point2d UpperRightCorner { get; set; } = new Point2d(1, 1);
    }
}
