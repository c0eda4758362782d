// Stand-in for the position and scale members of the host application's coordinates and transformers
// (Brimeto.Vce.Coordinates): a coordinate's values of several component kinds, and the grid scale and convergence at a position.
namespace Brimeto.Vce.Coordinates
{
    public static class CoordinatePositionExtensions
    {
        /// <summary>The value of each component kind asked (latitude in radians, heights in meters); NaN where the coordinate has none.</summary>
        public static double[] GetPosition(this ICoordinate coordinate, CoordComponentType[] types)
        {
            var values = new double[types.Length];
            for (int i = 0; i < types.Length; i++)
            {
                var type = types[i] == CoordComponentType.LAT_RAD ? CoordComponentType.Latitude : types[i] == CoordComponentType.HEIGHT ? CoordComponentType.Height : types[i];
                if (coordinate is GeodeticCoordinate geodetic)
                    values[i] = type == CoordComponentType.Latitude ? geodetic.Latitude : type == CoordComponentType.Longitude ? geodetic.Longitude : type == CoordComponentType.Height ? geodetic.Height : double.NaN;
                else
                    values[i] = coordinate.HasComponent(type) ? coordinate.GetComponent(type)[0] : double.NaN;
            }
            return values;
        }

        /// <summary>The projection's scale factor and meridian convergence (radians) at a local latitude/longitude; false when the
        /// transformer can't give them.</summary>
        public static bool GetScaleConvergence(this ITransformer transformer, ICoordinate local, ref double scaleFactor, ref double convergence)
        {
            var definitionTransformer = transformer as CoordinateSystemDefinition.CSDTransformer;
            return definitionTransformer != null && definitionTransformer.GetScaleConvergence(GetPosition(local, new[] { CoordComponentType.Latitude })[0], ref scaleFactor, ref convergence);
        }

        /// <summary>The values of one component kind: a latitude/longitude/height as height, latitude and longitude.</summary>
        public static double[] GetPosition(this ICoordinate coordinate, CoordComponentType type)
        {
            if (coordinate is GeodeticCoordinate geodetic && type == CoordComponentType.LLhe)
                return new[] { geodetic.Height, geodetic.Latitude, geodetic.Longitude };
            var component = coordinate.GetComponent(type);
            var values = new double[component?.Count ?? 0];
            for (int i = 0; i < values.Length; i++) values[i] = component[i];
            return values;
        }
    }
}
