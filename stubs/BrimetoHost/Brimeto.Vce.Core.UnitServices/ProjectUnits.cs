// Stand-in for Brimeto.Vce.Core.UnitServices.ProjectUnits of the host application's SDK: a plain in-memory version with only the members the parts call.
using System;
using System.Globalization;
using Brimeto.Sdk.UI;
using Brimeto.Vce.Interfaces.Units;
using Brimeto.Vce.Units;

namespace Brimeto.Vce.Core.UnitServices
{
    /// <summary>The units a project shows its values in.</summary>
    public class ProjectUnits : Brimeto.Vce.Interfaces.Units.IUnits
    {
        public ProjectUnits()
        {
            Coordinate = new Coordinate(Linear);
            Station = new Station(Linear);
        }
        public LinearUnits Linear { get; } = new Linear();
        public Angular Angular { get; } = new Angular();
        public Temperature Temperature { get; } = new Temperature();
        public Pressure Pressure { get; } = new Pressure();
        public LinearUnits Distance => Linear;
        public AreaUnits Area { get; } = new Area(CultureInfo.CurrentCulture);
        public VolumeUnits Volume { get; } = new Brimeto.Vce.Units.Volume();
        /// <summary>The culture numbers are shown and read in.</summary>
        public CultureInfo Culture { get; set; } = CultureInfo.InvariantCulture;
        public Coordinate Coordinate { get; }
        public Station Station { get; }
        public Time Time { get; } = new Time();
        public Azimuth Azimuth { get; } = new Azimuth();
        public Azimuth Direction => Azimuth;
        public VerticalAngle VerticalAngle { get; } = new VerticalAngle();
        public NumericUnit Numeric { get; } = new Brimeto.Vce.Units.Numeric();
        /// <summary>The value shown for a coordinate component that has none.</summary>
        public string UndefinedValue => "?";

        /// <summary>The unit whose display types are of the given enum type.</summary>
        public object GetUnit(Type unitType)
        {
            if (unitType == typeof(LinearType)) return Linear;
            if (unitType == typeof(AngularType)) return Angular;
            if (unitType == typeof(AzimuthType)) return Azimuth;
            if (unitType == typeof(VerticalAngleType)) return VerticalAngle;
            if (unitType == typeof(Brimeto.Sdk.UI.NumericType)) return Numeric;
            if (unitType == typeof(AreaType)) return Area;
            return null;
        }

        public Velocity Velocity { get; } = new Velocity();

        /// <summary>The confidence the project shows error values at.</summary>
        public ConfidenceLevel ConfidenceLevel { get; } = new ConfidenceLevel();

        IStation IUnits.Station => Station;
    }
}
