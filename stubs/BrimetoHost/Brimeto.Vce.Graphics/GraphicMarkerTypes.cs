// Stand-in for Brimeto.Vce.Graphics.GraphicMarkerTypes of the host application's SDK: a plain in-memory version with only the members the parts call.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Brimeto.Vce.Graphics
{
    /// <summary>Marker shapes.</summary>
    public enum GraphicMarkerTypes
    {
        None = 0,
        Cross,
        TriangleFilled,
        Sphere,
        Square,
        CircleX,
        Circle,
        PlusCircle,
        OpenSquare,
        SolidSquareMarker,
        MarkerSquareSolid,
        FlagPoleRight,
        eCrossHairMarker,
        eTextMarker,
        CircleBorder,
        /// <summary>A circle with a dot at its centre.</summary>
        CircleWithCenterDot,
        /// <summary>A rectangle.</summary>
        Rectangle,
        /// <summary>The site-regions panel's markers of places with and without a matching site improvement.</summary>
        I,
        J
    }
}
