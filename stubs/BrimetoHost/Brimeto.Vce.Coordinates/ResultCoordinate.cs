// Stand-in for Brimeto.Vce.Coordinates.ResultCoordinate of the host application's SDK: a plain in-memory version with only the members the parts call.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Brimeto.Vce.Coordinates
{
    /// <summary>A coordinate of a point: two horizontal values and a height, each with a quality, in a system.</summary>
    public class ResultCoordinate
    {
        public ResultCoordinate(CoordSystem system, double first, double second, CoordQuality horizontalQuality, double third, CoordQuality verticalQuality, CoordComponentType components)
        {
            System = system; First = first; Second = second; HorizontalQuality = horizontalQuality; Third = third; VerticalQuality = verticalQuality; Components = components;
        }

        public CoordSystem System { get; }
        public double First { get; }
        public double Second { get; }
        public double Third { get; }
        public CoordQuality HorizontalQuality { get; }
        public CoordQuality VerticalQuality { get; }
        public CoordComponentType Components { get; }
    }
}
