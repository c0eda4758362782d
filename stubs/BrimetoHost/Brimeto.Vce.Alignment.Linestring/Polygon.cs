// Stand-in for Brimeto.Vce.Alignment.Linestring.Polygon of the host application's SDK: a plain in-memory version with only the members the parts call.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Brimeto.Vce.Alignment.Linestring
{
    /// <summary>A closed line string.</summary>
    public class Polygon : Linestring
    {
        public Polygon(uint serialNumber) : base(serialNumber) { }

        /// <summary>How the polygon is drawn: its line style scale, whether it is closed (none is closed by its type here), whether its sides run down to the ground, its fill.</summary>
        public double LineTypeScale { get; set; } = 1.0;
        public bool IsAlwaysClosed => false;
        public bool Closed { get; set; } = true;
        public bool ExtendVertical { get; set; }
        public System.Drawing.Color FillColor { get; set; } = System.Drawing.Color.White;

        /// <summary>The fill new polygons are drawn with.</summary>
        public static System.Drawing.Color DefaultFillColor => System.Drawing.Color.LightGreen;
    }
}
