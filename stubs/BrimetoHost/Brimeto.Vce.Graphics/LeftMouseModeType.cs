// Stand-in for Brimeto.Vce.Graphics.LeftMouseModeType of the host application's SDK: what the left mouse button does in a view.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Brimeto.Vce.Graphics
{
    public enum LeftMouseModeType
    {
        /// <summary>The left mouse drags a rubber-band frame.</summary>
        RubberBandFrame,
        /// <summary>The left mouse draws a polygon that bounds a selection.</summary>
        PolyGonSelectionBoundary,
        PolygonSelect = PolyGonSelectionBoundary,
        /// <summary>The left mouse pans the view.</summary>
        PanMode,
    }
}
