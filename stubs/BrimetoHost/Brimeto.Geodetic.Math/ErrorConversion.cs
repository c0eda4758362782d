// Stand-in for Brimeto.Geodetic.Math.ErrorConversion of the host application's geodetic library: propagates covariances between
// grid offsets, latitude/longitude/height (WGS84 ellipsoid, radians and meters), geocentric coordinates, and azimuth and distance.
using System;

namespace Brimeto.Geodetic.Math
{
    public static class ErrorConversion
    {
        private const double A = 6378137.0;
        private const double F = 1.0 / 298.257223563;
        private static readonly double E2 = F * (2 - F);

        private static double PrimeVerticalRadius(double latitude) => A / System.Math.Sqrt(1 - E2 * System.Math.Sin(latitude) * System.Math.Sin(latitude));

        private static double MeridianRadius(double latitude)
        {
            double w = 1 - E2 * System.Math.Sin(latitude) * System.Math.Sin(latitude);
            return A * (1 - E2) / (w * System.Math.Sqrt(w));
        }

        /// <summary>North and east offsets (meters) become latitude and longitude (radians) at the latitude given; the other rows stay.</summary>
        public static SymmetricMatrix CovarianceLLhe_From_CovarianceNEhe(SymmetricMatrix covarianceNEhe, double latitude)
        {
            int n = covarianceNEhe.Size;
            var j = new double[n, n];
            for (int i = 0; i < n; i++)
                j[i, i] = 1;
            j[0, 0] = 1 / MeridianRadius(latitude);
            j[1, 1] = 1 / (PrimeVerticalRadius(latitude) * System.Math.Cos(latitude));
            return covarianceNEhe.Propagate(j);
        }

        /// <summary>The geocentric covariance of a point at (latitude, longitude, height) from its latitude/longitude/height covariance
        /// (a position of two values is a latitude and a height, on the zero meridian).</summary>
        public static SymmetricMatrix CovarianceXYZ_From_CovarianceLLh(SymmetricMatrix covarianceLLh, Vector position)
        {
            double p = position[0], l = position.Count > 2 ? position[1] : 0.0, h = position[position.Count - 1];
            double sp = System.Math.Sin(p), cp = System.Math.Cos(p), sl = System.Math.Sin(l), cl = System.Math.Cos(l);
            double m = MeridianRadius(p) + h, nr = PrimeVerticalRadius(p) + h;
            var j = new[,]
            {
                { -m * sp * cl, -nr * cp * sl, cp * cl },
                { -m * sp * sl, nr * cp * cl, cp * sl },
                { m * cp, 0, sp }
            };
            return covarianceLLh.Propagate(j);
        }

        /// <summary>Standard deviations of the azimuth (radians) and the horizontal distance (meters) of a north/east offset,
        /// from the offset's north/east(/up) covariance.</summary>
        public static void AzimuthDistanceStandardDeviation_From_CovarianceDeltaNE(Vector deltaNE, SymmetricMatrix covarianceNE, out Vector azimuthDistance)
        {
            double dn = deltaNE[0], de = deltaNE[1];
            double d2 = dn * dn + de * de, d = System.Math.Sqrt(d2);
            if (d == 0)
                throw new ArgumentException("A zero-length offset has no azimuth.");
            double snn = covarianceNE.Get(0, 0), see = covarianceNE.Get(1, 1), sne = covarianceNE.Get(0, 1);
            double varAz = (de * de * snn - 2 * dn * de * sne + dn * dn * see) / (d2 * d2);
            double varD = (dn * dn * snn + 2 * dn * de * sne + de * de * see) / d2;
            azimuthDistance = new Vector(new[] { System.Math.Sqrt(varAz), System.Math.Sqrt(varD) });
        }
    }
}
