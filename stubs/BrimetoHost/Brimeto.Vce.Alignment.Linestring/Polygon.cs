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
    }
}
