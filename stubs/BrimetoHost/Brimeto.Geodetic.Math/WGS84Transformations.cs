// Stand-in for Brimeto.Geodetic.Math.WGS84Transformations of the host application's SDK: a plain in-memory version with only the members the parts call.
using System;

namespace Brimeto.Geodetic.Math
{
    /// <summary>WGS84 latitude, longitude (radians) and ellipsoid height to and from earth-centred X, Y, Z (metres).</summary>
    public static class WGS84Transformations
    {
        private const double A = 6378137.0;
        private const double F = 1.0 / 298.257223563;
        private static readonly double E2 = F * (2 - F);

        public static double[] GetWGS84XYZFromWGS84LLH(double[] llh)
        {
            double lat = llh[0], lon = llh[1], h = llh[2];
            double n = A / System.Math.Sqrt(1 - E2 * System.Math.Sin(lat) * System.Math.Sin(lat));
            return new[]
            {
                (n + h) * System.Math.Cos(lat) * System.Math.Cos(lon),
                (n + h) * System.Math.Cos(lat) * System.Math.Sin(lon),
                (n * (1 - E2) + h) * System.Math.Sin(lat)
            };
        }

        public static double[] GetWGS84LLHFromWGS84XYZ(double[] xyz)
        {
            double x = xyz[0], y = xyz[1], z = xyz[2];
            double lon = System.Math.Atan2(y, x);
            double p = System.Math.Sqrt(x * x + y * y);
            double lat = System.Math.Atan2(z, p * (1 - E2));
            double h = 0;
            for (int i = 0; i < 10; i++)
            {
                double n = A / System.Math.Sqrt(1 - E2 * System.Math.Sin(lat) * System.Math.Sin(lat));
                h = p / System.Math.Cos(lat) - n;
                lat = System.Math.Atan2(z, p * (1 - E2 * n / (n + h)));
            }
            return new[] { lat, lon, h };
        }
    }
}
