// Stand-in for Brimeto.Vce.Core.UnitServices.ProjectUnits of the host application's SDK: a plain in-memory version with only the members the parts call.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Brimeto.Vce.Core.UnitServices
{
    /// <summary>The units a project shows its values in.</summary>
    public class ProjectUnits
    {
        public LinearUnits Linear { get; } = new Brimeto.Vce.Units.Linear();
        public Brimeto.Vce.Units.Angular Angular { get; } = new Brimeto.Vce.Units.Angular();
        public Brimeto.Vce.Units.Temperature Temperature { get; } = new Brimeto.Vce.Units.Temperature();
        public Brimeto.Vce.Units.Pressure Pressure { get; } = new Brimeto.Vce.Units.Pressure();
        public LinearUnits Distance => Linear;
        public AreaUnits Area { get; } = new Brimeto.Vce.Units.Area();
        public VolumeUnits Volume { get; } = new Brimeto.Vce.Units.Volume();
        /// <summary>The culture numbers are shown and read in.</summary>
        public System.Globalization.CultureInfo Culture { get; set; } = System.Globalization.CultureInfo.InvariantCulture;
        public Brimeto.Vce.Units.Coordinate Coordinate { get; } = new Brimeto.Vce.Units.Coordinate();
        public Brimeto.Vce.Units.Station Station { get; } = new Brimeto.Vce.Units.Station();
    }
}
