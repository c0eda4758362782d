// Stand-in for Brimeto.Vce.Coordinates.GeodeticCoordinate of the host application's SDK: a plain in-memory version with only the members the parts call.
using System;
using System.Collections.Generic;
using System.Linq;
using Brimeto.Vce.Interfaces.Coordinates;

namespace Brimeto.Vce.Coordinates
{
    /// <summary>A latitude, longitude (radians) and ellipsoid height, each a component with its quality.</summary>
    public class GeodeticCoordinate : ResultCoordinate
    {
        public GeodeticCoordinate(double latitude, double longitude, double height, RegulatedCoordQuality quality = RegulatedCoordQuality.FIXED)
            : base(CoordSystem.LLH, latitude, longitude, CoordQuality.FIXED, height, CoordQuality.FIXED, CoordComponentType.LLhe)
        {
            Quality = quality;
        }

        public RegulatedCoordQuality Quality { get; }

        public double Latitude => First;
        public double Longitude => Second;
        public double Height => Third;

        public bool HasComponent(CoordComponentType type) => !double.IsNaN(ValueOf(type));

        public ICoordComponent GetComponent(CoordComponentType type) => HasComponent(type) ? new Component(type, ValueOf(type), Quality) : null;

        private double ValueOf(CoordComponentType type)
        {
            switch (type)
            {
                case CoordComponentType.Latitude: return Latitude;
                case CoordComponentType.Longitude: return Longitude;
                case CoordComponentType.Height: return Height;
                default: return double.NaN;
            }
        }

        private class Component : ICoordComponent
        {
            public Component(CoordComponentType type, double value, RegulatedCoordQuality quality) { Type = type; Value = value; CoordQuality = quality; }
            public CoordComponentType Type { get; }
            public double Value { get; }
            public RegulatedCoordQuality CoordQuality { get; }
        }
    }
}
