/*
 * Compares coordinates in three ways: within a fixed tolerance on X, Y and Z, exactly on X and Y
 * only, and exactly on all three axes.
 */
using Brimeto.Solvarix.Storage.Core.Model;

using System;

namespace Brimeto.Solvarix.Mathematics
{
    public static class CoordinateCompare
    {
        public static bool VirtuallyIdentical(CoordinateModel coordinateModel0, CoordinateModel coordinateModel1)
        {
            double x = coordinateModel0.X - coordinateModel1.X;
            double y = coordinateModel0.Y - coordinateModel1.Y;
            double z = coordinateModel0.Z - coordinateModel1.Z;

            // Each axis is tested separately with a strict bound, so the tolerance is a box rather
            // than a distance. Differences of 0.0004 on every axis pass, while 0.0005 on any
            // single axis fails.
            if (Math.Abs(x) < 0.0005 && Math.Abs(y) < 0.0005 && Math.Abs(z) < 0.0005)
            {
                return true;
            }

            return false;
        }

        public static bool IdenticalXYCoord(CoordinateModel coordinateModel0, CoordinateModel coordinateModel1)
        {
            // double.Equals is exact comparison, except that it treats NaN as equal to NaN, unlike
            // ==; Z is never consulted.
            if (coordinateModel0.X.Equals(coordinateModel1.X))
            {
                if (coordinateModel0.Y.Equals(coordinateModel1.Y))
                {
                    return true;
                }
            }

            return false;
        }

        public static bool IdenticalCoord(CoordinateModel coordinateModel0, CoordinateModel coordinateModel1)
        {
            // Same exact test as IdenticalXYCoord, extended to Z.
            if (coordinateModel0.X.Equals(coordinateModel1.X))
            {
                if (coordinateModel0.Y.Equals(coordinateModel1.Y))
                {
                    if (coordinateModel0.Z.Equals(coordinateModel1.Z))
                    {
                        return true;
                    }
                }
            }

            return false;
        }
    }
}
