// Stand-in for Brimeto.Geodetic.Math.RotateToLocalSystem of the host application's geodetic library: turns geocentric (X, Y, Z)
// covariances into the local north, east, up system at a latitude and longitude (radians).
namespace Brimeto.Geodetic.Math
{
    public class RotateToLocalSystem
    {
        private readonly double[,] rotation;

        public RotateToLocalSystem(double latitude, double longitude)
        {
            double sp = System.Math.Sin(latitude), cp = System.Math.Cos(latitude);
            double sl = System.Math.Sin(longitude), cl = System.Math.Cos(longitude);
            rotation = new[,]
            {
                { -sp * cl, -sp * sl, cp },
                { -sl, cl, 0 },
                { cp * cl, cp * sl, sp }
            };
        }

        /// <summary>The covariance of north, east and up.</summary>
        public SymmetricMatrix RotateToLocal(SymmetricMatrix covarianceXYZ) => covarianceXYZ.Propagate(rotation);
    }
}
