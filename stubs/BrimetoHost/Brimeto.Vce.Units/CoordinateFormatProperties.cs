// Stand-in for Brimeto.Vce.Units.CoordinateFormatProperties of the host application's SDK: a plain in-memory version with only the members the parts call.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Brimeto.Vce.Units
{
    public class CoordinateFormatProperties
    {
        /// <summary>The angle unit latitudes and longitudes are shown and read in.</summary>
        public Brimeto.Vce.Interfaces.Units.AngularType OutputAngularUnits { get; set; } = Brimeto.Vce.Interfaces.Units.AngularType.DMS;
    }
}
