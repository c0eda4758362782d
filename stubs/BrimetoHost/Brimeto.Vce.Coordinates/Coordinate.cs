// Stand-in for Brimeto.Vce.Coordinates.Coordinate of the host application's SDK: a plain in-memory version with only the members the parts call.
using System;
using System.Collections.Generic;
using System.Linq;
using Brimeto.Vce.Interfaces.Coordinates;

namespace Brimeto.Vce.Coordinates
{
    /// <summary>A coordinate given to a point: a set of components (latitude, northing, height, ...), each with its quality.</summary>
    public abstract class Coordinate
    {
        private readonly Dictionary<CoordComponentType, ICoordComponent> components = new Dictionary<CoordComponentType, ICoordComponent>();

        public bool HasComponent(CoordComponentType type) => components.ContainsKey(type);

        public ICoordComponent GetComponent(CoordComponentType type) => components.TryGetValue(type, out var c) ? c : null;

        public void SetComponent(CoordComponentType type, double value, RegulatedCoordQuality quality = RegulatedCoordQuality.FIXED)
            => components[type] = new CoordComponent(type, value, quality);

        /// <summary>The component's value, NaN where the coordinate has none.</summary>
        public double GetValue(CoordComponentType type) => components.TryGetValue(type, out var c) ? c.Value : double.NaN;

        private class CoordComponent : ICoordComponent
        {
            public CoordComponent(CoordComponentType type, double value, RegulatedCoordQuality quality) { Type = type; Value = value; CoordQuality = quality; }
            public CoordComponentType Type { get; }
            public double Value { get; }
            public RegulatedCoordQuality CoordQuality { get; }
        }
    }
}
