// Stand-in for Brimeto.Sdk.Interfaces.IHighlightBag of the host application's SDK: a plain in-memory version with only the members the parts call.
using Brimeto.Vce.Geometry;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Brimeto.Sdk.Interfaces
{
    public interface IHighlightBag
    {
            /// <summary>Adds a polyline drawn in the color (RGB32) and width.</summary>
        void AddPolyline(Point3D[] points, int color, double thickness);
        /// <summary>Removes everything the bag shows.</summary>
        void Erase();

        /// <summary>Shows what was added (the views redraw the bag).</summary>
        void Draw();

        /// <summary>Adds an arc of the circle through the centre's axis points (x and y axis ends), from the start to the end fraction of the
        /// full turn, in the color (RGB32) and width.</summary>
        void AddArc(Point3D center, Point3D xAxisPoint, Point3D yAxisPoint, double startFraction, double endFraction, int color, double thickness);

        /// <summary>Adds a straight line in the color (RGB32) and width.</summary>
        void AddLine(Point3D start, Point3D end, int color, double thickness);
}
}
