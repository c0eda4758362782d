// Stand-in for Brimeto.Vce.Coordinates.Imported of the host application's SDK: a coordinate as it was imported.
namespace Brimeto.Vce.Coordinates
{
    public class Imported : GridCoordinate
    {
        public Imported(CoordSystem system, double easting, double northing, CoordQuality horizontalQuality, double elevation, CoordQuality elevationQuality, double height, CoordQuality heightQuality)
            : base(system, easting, northing, horizontalQuality, elevation, elevationQuality, height, heightQuality) { }

        /// <summary>A north/east pair and an elevation (the third part's kind and the enabled status are not kept).</summary>
        public Imported(CoordSystem system, double northing, double easting, CoordQuality horizontalQuality, double elevation, CoordQuality elevationQuality,
            CoordComponentType thirdType, EnabledStatus status)
            : base(system, easting, northing, horizontalQuality, elevation, elevationQuality, double.NaN, CoordQuality.Unknown) { }

        /// <summary>A north/east pair only.</summary>
        public Imported(CoordSystem system, double northing, double easting, CoordQuality horizontalQuality, EnabledStatus status)
            : base(system, easting, northing, horizontalQuality, double.NaN, CoordQuality.Unknown, double.NaN, CoordQuality.Unknown) { }

        /// <summary>An elevation only (its horizontal pair is undefined).</summary>
        public Imported(CoordSystem system, double elevation, CoordQuality elevationQuality, CoordComponentType thirdType, EnabledStatus status)
            : base(system, double.NaN, double.NaN, CoordQuality.Unknown, elevation, elevationQuality, double.NaN, CoordQuality.Unknown) { }

        /// <summary>A latitude/longitude pair and a height (the third part's kind is not kept).</summary>
        public Imported(CoordSystem system, double latitude, double longitude, CoordQuality horizontalQuality, double height, CoordQuality heightQuality, CoordComponentType thirdType)
            : base(system, longitude, latitude, horizontalQuality, height, heightQuality, double.NaN, CoordQuality.Unknown) { }

        /// <summary>A north/east pair only (enabled).</summary>
        public Imported(CoordSystem system, double northing, double easting, CoordQuality horizontalQuality)
            : base(system, easting, northing, horizontalQuality, double.NaN, CoordQuality.Unknown, double.NaN, CoordQuality.Unknown) { }

        /// <summary>An elevation only (enabled).</summary>
        public Imported(CoordSystem system, double elevation, CoordQuality elevationQuality, CoordComponentType thirdType)
            : base(system, double.NaN, double.NaN, CoordQuality.Unknown, elevation, elevationQuality, double.NaN, CoordQuality.Unknown) { }
    }
}
