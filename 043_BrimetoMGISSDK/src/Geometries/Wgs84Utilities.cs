/*
 * Converts between geodetic latitude, longitude and height on the WGS84 ellipsoid and
 * Earth-centred X, Y, Z, with angles in radians as Math.Sin and Math.Atan2 take them. The reverse
 * conversion starts from the spherical latitude and refines it iteratively. The Coordinate
 * overloads map X to longitude, Y to latitude and Z to height. The class also rotates a 3×3
 * Earth-centred covariance into local north, east and up axes, and turns a north/east covariance
 * into an error ellipse.
 */
using System;

namespace Brimeto.MGISSDK.Geometries
{
    public static class Wgs84Utilities
    {
        public const double Wgs84SemiMajorAxis = 6378137.0;
        public const double Wgs84SemiMinorAxis = 6356752.3142;
        public const double Wgs84EccentricitySq = 0.006694380004260827;
        public const double Wgs84Pi = 3.1415926535898;
        public const double SmallDouble = 2.22507e-307;


        public static void LLHToXYZ(double latitude, double longitude, double altitude,
            out double x, out double y, out double z)
        {
            double sinLat = Math.Sin(latitude); //Sine of the lat
            double cosLat = Math.Cos(latitude); //Cosine of the lat
            // This is the prime vertical radius of curvature, N = a / sqrt(1 - e² sin²φ). Example:
            // latitude 0, longitude 0 and height 0 give N = a, so x = 6378137, y = 0 and z = 0.
            double nCurvRadius = Wgs84SemiMajorAxis / Math.Sqrt(1 - Wgs84EccentricitySq * sinLat * sinLat);

            x = (nCurvRadius + altitude) * cosLat * Math.Cos(longitude); //The X
            y = (nCurvRadius + altitude) * cosLat * Math.Sin(longitude); //The Y
            // The polar axis uses N(1 - e²) in place of N, because the ellipsoid is flattened
            // along that axis.
            z = (nCurvRadius * (1 - Wgs84EccentricitySq) + altitude) * sinLat; //The z    
        }

        public static void XYZToLLH(double x, double y, double z, out double latitude,
            out double longitude, out double altitude)
        {
            longitude = Math.Atan2(y, x);
            if (longitude > Wgs84Pi)
                longitude = longitude - 2.0 * (Wgs84Pi);
            double r_xy, r, lat, delta, sinLat;
            double xy2 = x * x + y * y;
            if (xy2 > SmallDouble)
            {
                r_xy = Math.Sqrt(xy2);
            }
            else
            {
                r_xy = 0.0;
            }
            // r is the distance from the Earth's centre, used in the correction step below.
            r = Math.Sqrt(r_xy * r_xy + z * z);
            // This geocentric latitude is both the starting value and the fixed reference that
            // every iteration compares against.
            lat = Math.Atan2(z, r_xy);
            if (lat > (Wgs84Pi / 2))
            {
                lat = lat - 2.0 * (Wgs84Pi);
            }
            latitude = lat;
            delta = 10.0;
            do
            {
                // latitude was already computed using a spherical earth.
                sinLat = Math.Sin(latitude);
                double nCurvRadius = Wgs84SemiMajorAxis / Math.Sqrt(1 - Wgs84EccentricitySq * sinLat * sinLat);
                // delta is the residual of the relation sin(φ - ψ) = e² N sinφ cosφ / r between
                // geodetic φ and geocentric ψ. It is added to φ until it falls below the threshold
                // in the while condition. Example: x = 6378137, y = z = 0 give delta 0 on the
                // first pass and latitude 0.
                delta = -Math.Sin(latitude - lat) +
                         Wgs84EccentricitySq * nCurvRadius * sinLat * Math.Cos(latitude) / r;
                latitude += delta;
            } while (Math.Abs(delta) > 1.567855942887398e-11);
            sinLat = Math.Sin(latitude);
            double nCurvRadius_f = Wgs84SemiMajorAxis / Math.Sqrt(1 - Wgs84EccentricitySq * sinLat * sinLat);
            // Height comes from z / sinφ near the poles and from r_xy / cosφ elsewhere, so the
            // divisor never comes near zero. Example: x = 6378137, y = z = 0 give 6378137 / 1 -
            // 6378137 = 0.
            if (Math.Abs(latitude) > (Wgs84Pi / 4))
            {
                altitude = z / sinLat - nCurvRadius_f * (1 - Wgs84EccentricitySq);
            }
            else
            {
                altitude = r_xy / Math.Cos(latitude) - nCurvRadius_f;
            }
        }

        public static Coordinate XYZToLLH(Coordinate xyz)
        {
            double latitude; double longitude; double altitude;

            XYZToLLH(xyz.X, xyz.Y, xyz.Z, out latitude, out longitude, out altitude);

            // Returned as (longitude, latitude, height), the X, Y, Z order that the LLH overload
            // below expects back.
            return new Coordinate(longitude, latitude, altitude);
        }

        public static Coordinate LLHToXYZ(Coordinate llh)
        {
            double x; double y; double z;

            // Y is passed as latitude and X as longitude.
            LLHToXYZ(llh.Y, llh.X, llh.Z, out x, out y, out z);

            return new Coordinate(x, y, z);
        }

        public static double Distance(Coordinate llh1, Coordinate llh2)
        {
            Ellipsoid ellipsoid = new Ellipsoid();
            double distance; double azimuth1; double azimuth2;

            // Only the distance is returned; both azimuths are discarded. A new Ellipsoid is built
            // on each call.
            ellipsoid.InverseOnEllipsoid(llh1.Y, llh1.X, llh2.Y, llh2.X, out azimuth1, out azimuth2, out distance);

            return distance;

        }

        /// <summary>
        /// Multiply a Covariance Matrix in XYZ in a CovarianceMatrix in LLA
        /// </summary>
        public static void CovXYZToLLH(double latitude, double longitude, double[,] covXYZ, ref double[,] covLLA)
        {
            // covLLA must already be a 3×3 array; it is filled in place.
            double[,] jacobian = new double[3,3];
            double[,] wrk = new double[3,3];
            ComputeJacobian(latitude, longitude, ref jacobian);

            // First pass: wrk = J · covXYZ.
            for (int i = 0; i < 3; ++i)
            {
                for (int j = 0; j < 3; ++j)
                {
                    double temp=0;
                    for (int k = 0; k < 3; ++k)
                    {
                        temp += jacobian[i, k] * covXYZ[k, j];
                    }
                    wrk[i, j] = temp;
                }
            }
            // Second pass: covLLA = wrk · Jᵀ. Only the upper triangle is computed and then
            // mirrored, since J C Jᵀ is symmetric when covXYZ is.
            for (int i = 0; i < 3; ++i)
            {
                for (int j = i; j < 3; ++j)
                {
                    double temp = 0;
                    for (int k = 0; k < 3; ++k)
                    {
                        temp += wrk[i, k] * jacobian[j, k];
                    }
                    covLLA[i, j] = temp;
                    if (i != j)
                    {
                        covLLA[j, i] = covLLA[i, j];
                    }
                }
            }
        }

        public static void ComputeErrorEllipse(double[,] covNEU, out double orientation, out double semiMajorAxis, out double semiMinorAxis)
        {
            // a is the trace of the 2×2 north/east block, and d is half the gap between its two
            // eigenvalues, so 0.5a + d and 0.5a - d are those eigenvalues.
            double a = covNEU[1, 1] + covNEU[0, 0];
            double b = covNEU[1, 1] - covNEU[0, 0];
            double c = covNEU[0, 1] * covNEU[0, 1];
            double d = Math.Sqrt(0.25 * b * b + c);

            double semiMajorSq = (0.5 * a + d);
            // An eigenvalue slightly below zero from rounding gives an axis of 0 instead of
            // passing a negative value to Math.Sqrt.
            if (semiMajorSq > 0)
            {
                semiMajorAxis = Math.Sqrt(semiMajorSq);
            }
            else
            {
                semiMajorAxis = 0;
            }

            double semiMinorSq = (0.5 * a - d);
            if (semiMinorSq > 0)
            {
                semiMinorAxis = Math.Sqrt(semiMinorSq);
            }
            else
            {
                semiMinorAxis = 0;
            }
            // If the two variances differ by no more than 1e-10 and the cross term is zero, the
            // orientation is reported as 0.
            if (Math.Abs(b) > 1.0E-10 || covNEU[0, 1] != 0)
            {
                // Example: covNEU [[4,0],[0,1]] gives a = 5, b = -3 and d = 1.5, so the axes are 2
                // and 1. Orientation is -0.5 · atan2(0, -3) = -π/2, shifted to π/2. The shift
                // keeps orientation in [0, π).
                orientation = -0.5 * Math.Atan2(2.0 * covNEU[0, 1], b);
                if (orientation<0)
                {
                    orientation += Wgs84Pi;
                }
            }
            else
            {
                orientation = 0;
            }
        }
        
        private static void ComputeJacobian(double latitude, double longitude, ref double[,] jacobian)
        {
            double sinLat = Math.Sin(latitude); //Sine of the lat
            double cosLat = Math.Cos(latitude); //Cosine of the lat
            double sinLong = Math.Sin(longitude);
            double cosLong = Math.Cos(longitude);

            // The rows are the local north, east and up unit vectors expressed in Earth-centred
            // axes, so rows 0, 1 and 2 of the result are north, east and up.
            jacobian[0, 0] = -sinLat * cosLong;
            jacobian[0, 1] = -sinLat * sinLong;
            jacobian[0, 2] = cosLat;

            jacobian[1, 0] = -sinLong;
            jacobian[1, 1] = cosLong;
            jacobian[1, 2] = 0.0;

            jacobian[2, 0] = cosLat * cosLong;
            jacobian[2, 1] = cosLat * sinLong;
            jacobian[2, 2] = sinLat;
        }
    }
}
