// Stand-in for the coordinate transformer of a coordinate system definition of the host application's SDK
// (Brimeto.Vce.Coordinates.CoordinateSystemDefinition): grid and geodetic positions through the definition's
// tangent-plane projection, and WGS84 Earth-centred coordinates through the WGS84 ellipsoid.
using System;
using Brimeto.Vce.Geometry;
using Brimeto.Vce.Interfaces.Point;

namespace Brimeto.Vce.Coordinates.CoordinateSystemDefinition
{
    public class CSDTransformer : ITransformer
    {
        private const double SemiMajorAxis = 6378137.0;
        private const double Flattening = 1.0 / 298.257223563;
        private readonly CSDefinition definition;

        public CSDTransformer(CSDefinition definition)
        {
            this.definition = definition;
        }

        public IResultCoordinate Transform(ICoordinate source, CoordType outType)
        {
            if (source == null) throw new ArgumentNullException(nameof(source));
            // A geodetic coordinate holds latitude first and longitude second; any other holds east, north, height as its position.
            Point3D grid = source is GeodeticCoordinate geodetic
                ? definition.GeodeticToGrid(new Point3D(geodetic.Longitude, geodetic.Latitude, geodetic.Height))
                : source.Position;
            switch (outType)
            {
                case CoordType.GridE:
                case CoordType.GridNEE:
                case CoordType.GridNEEHlocal:
                    return new ResultCoordinate(CoordSystem.Grid, grid.Y, grid.X, CoordQuality.Maximum, grid.Z,
                        double.IsNaN(grid.Z) ? CoordQuality.Unknown : CoordQuality.Maximum, CoordComponentType.GridElevation);
                default:
                    Point3D llh = definition.GridToGeodetic(grid);
                    return new GeodeticCoordinate(llh.Y, llh.X, llh.Z);
            }
        }

        public IResultCoordinate GetWGS84LLHFromWGS84XYZ(double[] xyz)
        {
            double e2 = Flattening * (2 - Flattening);
            double x = xyz[0], y = xyz[1], z = xyz[2];
            double p = Math.Sqrt(x * x + y * y);
            double longitude = Math.Atan2(y, x);
            double latitude = Math.Atan2(z, p * (1 - e2));
            double height = 0.0;
            for (int i = 0; i < 10; i++)
            {
                double sin = Math.Sin(latitude);
                double n = SemiMajorAxis / Math.Sqrt(1 - e2 * sin * sin);
                height = p / Math.Cos(latitude) - n;
                latitude = Math.Atan2(z, p * (1 - e2 * n / (n + height)));
            }
            return new GeodeticCoordinate(latitude, longitude, height);
        }

        public double[] GetWGS84XYZFromWGS84LLH(ICoordinate llh)
        {
            var geodetic = llh as GeodeticCoordinate;
            if (geodetic == null) throw new ArgumentException("A latitude, longitude and height is needed.", nameof(llh));
            double e2 = Flattening * (2 - Flattening);
            double sin = Math.Sin(geodetic.Latitude), cos = Math.Cos(geodetic.Latitude);
            double n = SemiMajorAxis / Math.Sqrt(1 - e2 * sin * sin);
            double h = double.IsNaN(geodetic.Height) ? 0.0 : geodetic.Height;
            return new[]
            {
                (n + h) * cos * Math.Cos(geodetic.Longitude),
                (n + h) * cos * Math.Sin(geodetic.Longitude),
                (n * (1 - e2) + h) * sin
            };
        }

        public IResultCoordinate Transform(NEECoordinate source, CoordType outType)
        {
            if (source == null) throw new ArgumentNullException(nameof(source));
            var p = source.Position;
            return Transform(new ResultCoordinate(CoordSystem.Grid, p.Y, p.X, CoordQuality.Maximum, p.Z, CoordQuality.Maximum, CoordComponentType.GridElevation), outType);
        }

        /// <summary>The separation of the positions in the plane of their first two values (planar, no curvature).</summary>
        public void Separation(ICoordinate from, ICoordinate to, ref double azimuth, ref double distance, ref double backAzimuth, ref double heightDifference, ref double slopeDistance)
        {
            double dx = to.Position.X - from.Position.X, dy = to.Position.Y - from.Position.Y;
            double dz = double.IsNaN(to.Position.Z) || double.IsNaN(from.Position.Z) ? 0 : to.Position.Z - from.Position.Z;
            distance = System.Math.Sqrt(dx * dx + dy * dy);
            azimuth = System.Math.Atan2(dx, dy);
            if (azimuth < 0) azimuth += 2 * System.Math.PI;
            backAzimuth = (azimuth + System.Math.PI) % (2 * System.Math.PI);
            heightDifference = dz;
            slopeDistance = System.Math.Sqrt(distance * distance + dz * dz);
        }

        /// <summary>The tangent-plane projection's scale (east-west: cos of the origin latitude over cos of the latitude) and its
        /// convergence (none: grid north is the meridian) at a latitude in radians.</summary>
        public bool GetScaleConvergence(double latitude, ref double scaleFactor, ref double convergence)
        {
            if (double.IsNaN(latitude)) return false;
            scaleFactor = System.Math.Cos(definition.OriginLatitude) / System.Math.Cos(latitude);
            convergence = 0.0;
            return true;
        }
    }
}
