// Stand-in for Brimeto.Vce.Graphics.LeftMouseModeType of the host application's SDK: a plain in-memory version with only the members the parts call.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Brimeto.Vce.Graphics
{
    public class LeftMouseModeType
    {
        /// <summary>The left mouse draws a polygon that bounds a selection.</summary>
        public static readonly LeftMouseModeType PolyGonSelectionBoundary = new LeftMouseModeType();
        /// <summary>The left mouse drags a rubber-band frame.</summary>
        public static readonly LeftMouseModeType RubberBandFrame = new LeftMouseModeType();
        /// <summary>Polygon selection, by its other name.</summary>
        public static readonly LeftMouseModeType PolygonSelect = PolyGonSelectionBoundary;
        /// <summary>The left mouse pans the view.</summary>
        public static readonly LeftMouseModeType PanMode = new LeftMouseModeType();

        /// <summary>The mode itself: the commands read a mode they hold as a nullable value through Value.</summary>
        public LeftMouseModeType Value => this;

        /// <summary>The left mouse drags the frame to zoom to; zooming to the extents of what the view shows.</summary>
        public static readonly LeftMouseModeType ZoomWindow = new LeftMouseModeType();
        public static readonly LeftMouseModeType ZoomExtents = new LeftMouseModeType();
    }
}
