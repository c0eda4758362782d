using System;

namespace Brimeto.MGISSDK.Geometries
{
    /// <summary>
    /// A reference ellipsoid, WGS84 unless given otherwise. Angles are in radians, distances in
    /// metres.
    /// </summary>
    public class Ellipsoid
    {
        private readonly double _a;
        private readonly double _f;

        public Ellipsoid() : this(Wgs84Utilities.Wgs84SemiMajorAxis, 1.0 / 298.257223563)
        {
        }

        public Ellipsoid(double semiMajorAxis, double flattening)
        {
            _a = semiMajorAxis;
            _f = flattening;
        }

        /// <summary>
        /// Geodesic between two points (Vincenty's inverse formula): the forward azimuth at each
        /// point and the distance.
        /// </summary>
        public void InverseOnEllipsoid(double latitude1, double longitude1, double latitude2, double longitude2,
            out double azimuth1, out double azimuth2, out double distance)
        {
            // Semi-minor axis: with the default flattening of 1/298.257223563, b is about 0.996647
            // times a.
            double b = _a * (1 - _f);
            double L = longitude2 - longitude1;
            double U1 = Math.Atan((1 - _f) * Math.Tan(latitude1));
            double U2 = Math.Atan((1 - _f) * Math.Tan(latitude2));
            double sinU1 = Math.Sin(U1), cosU1 = Math.Cos(U1);
            double sinU2 = Math.Sin(U2), cosU2 = Math.Cos(U2);

            double lambda = L, lambdaPrev;
            double sinSigma, cosSigma, sigma, cosSqAlpha, cos2SigmaM, sinLambda, cosLambda;
            int iterations = 0;
            do
            {
                sinLambda = Math.Sin(lambda);
                cosLambda = Math.Cos(lambda);
                sinSigma = Math.Sqrt((cosU2 * sinLambda) * (cosU2 * sinLambda) +
                                     (cosU1 * sinU2 - sinU1 * cosU2 * cosLambda) * (cosU1 * sinU2 - sinU1 * cosU2 * cosLambda));
                // Coincident points give sinSigma 0. Returning here keeps it out of the division
                // below and reports zero distance and azimuths.
                if (sinSigma == 0)
                {
                    azimuth1 = 0;
                    azimuth2 = 0;
                    distance = 0;
                    return;
                }
                cosSigma = sinU1 * sinU2 + cosU1 * cosU2 * cosLambda;
                sigma = Math.Atan2(sinSigma, cosSigma);
                double sinAlpha = cosU1 * cosU2 * sinLambda / sinSigma;
                cosSqAlpha = 1 - sinAlpha * sinAlpha;
                // cosSqAlpha is 0 for a line along the equator, and cos2SigmaM is then taken as 0
                // so that nothing is divided by it.
                cos2SigmaM = cosSqAlpha != 0 ? cosSigma - 2 * sinU1 * sinU2 / cosSqAlpha : 0;
                double C = _f / 16 * cosSqAlpha * (4 + _f * (4 - 3 * cosSqAlpha));
                lambdaPrev = lambda;
                lambda = L + (1 - C) * _f * sinAlpha *
                         (sigma + C * sinSigma * (cos2SigmaM + C * cosSigma * (-1 + 2 * cos2SigmaM * cos2SigmaM)));
            }
            while (Math.Abs(lambda - lambdaPrev) > 1e-12 && ++iterations < 200);

            // u² = cos²α·(a² − b²)/b². With WGS84 and cos²α = 1 it is about 0.00674.
            double uSq = cosSqAlpha * (_a * _a - b * b) / (b * b);
            double A = 1 + uSq / 16384 * (4096 + uSq * (-768 + uSq * (320 - 175 * uSq)));
            double B = uSq / 1024 * (256 + uSq * (-128 + uSq * (74 - 47 * uSq)));
            double deltaSigma = B * sinSigma * (cos2SigmaM + B / 4 * (cosSigma * (-1 + 2 * cos2SigmaM * cos2SigmaM) -
                                B / 6 * cos2SigmaM * (-3 + 4 * sinSigma * sinSigma) * (-3 + 4 * cos2SigmaM * cos2SigmaM)));

            distance = b * A * (sigma - deltaSigma);
            // Both azimuths come from Atan2, so they lie in (−π, π] radians.
            azimuth1 = Math.Atan2(cosU2 * sinLambda, cosU1 * sinU2 - sinU1 * cosU2 * cosLambda);
            azimuth2 = Math.Atan2(cosU1 * sinLambda, -sinU1 * cosU2 + cosU1 * sinU2 * cosLambda);
        }
    }
}
