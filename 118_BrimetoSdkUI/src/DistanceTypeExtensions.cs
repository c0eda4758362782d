/*
 * Chooses which length of a geometry vector to report based on the selected distance type.
 */
using System;
using Brimeto.Vce.Geometry;

namespace Brimeto.Sdk.UI
{
    public static class DistanceTypeExtensions
    {
        // Returns the distance of the vector for the given distance type.
        public static double GetDistance(this DistanceType distanceType, Vector3D vector)
        {
            switch (distanceType)
            {
                case DistanceType.Distance_2D:
                    return vector.Length2D;
                // Takes the absolute value, so a vector pointing down still gives a non-negative
                // height difference.
                case DistanceType.Delta_Z:
                    return Math.Abs(vector.Z);
                // Any other value, including undefined enum values, falls back to the full vector
                // length.
                default:
                    return vector.Length;
            }
        }
    }
}
