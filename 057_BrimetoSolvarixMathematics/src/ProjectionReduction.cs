using System;

using Brimeto.Solvarix.Storage.Core.Model;
using Brimeto.Solvarix.Storage.Core.Types;

namespace Brimeto.Solvarix.Mathematics
{
    /// <summary>
    /// ProjectionReduction.cs 
    /// </summary>
    /// perform projection reduction calculations
    public static class ProjectionReduction
    {
        /// <summary>
        /// Reduction()
        /// </summary>
        /// Reduction from ground to grid (in surveyunits)
        public static double Reduction(ProjectionReductionType Type, double HDist, double Ym, double Hell, double AZ)
        {
            // Distances under 0.001 in magnitude are returned unchanged.
            if (Math.Abs(HDist) < 0.001)
                return (HDist);

            double Rd = HDist;
            // Height goes to kilometres to match the 6383 term; 81485378 is 2 x 6383 squared, so
            // the scale term is Ym squared over 2R squared with R = 6383 and Ym in km.
            double H = Hell / 1000.0;

            switch (Type)
            {
                case ProjectionReductionType.UTM:
                    // Example: Ym 100 km and Hell 500 m give 1 - 0.0000783 + 0.0001227 =
                    // 1.0000444, times 0.9996 is 0.9996444, so 1000 becomes about 999.644.
                    Rd = HDist * 0.9996 * (1.0 - H / 6383.0 + Ym * Ym / 81485378.0);
                    break;
                case ProjectionReductionType.GK:
                    Rd = HDist * (1.0 + Ym * Ym / 81485378.0);
                    break;
                case ProjectionReductionType.Soldner:
                    // AZ goes to Math.Cos, so it must be in radians.
                    Rd = HDist * (1.0 + Ym * Ym * Math.Cos(AZ) / 81485378.0);
                    break;
                default:
                    break;
            }
            return (Rd);
        }

        /// <summary>
        /// Reduction()
        /// </summary>
        /// Reduction from ground to grid (in coordinates) - coordinates supplied
        public static double Reduction(ProjectionReductionType Type, double HDist,
                CoordinateModel C1, CoordinateModel C2, double falseEasting, double zoneOriginScale)
        {
            if (Math.Abs(HDist) < 0.001)
                return (HDist);
            
            // Find average easting 
            double ebar = (C1.X + C2.X) / 2;
            // The midpoint easting and the mean Z of the two ends feed the reduction; AZ affects
            // only Soldner.
            double hellBar = (C1.Z + C2.Z) / 2;

            // Find direction for full parameters
            double AZ = SolvarixCogo.FindAngle(C1.Y, C1.X, C2.Y, C2.X);

            // Find distance to central meridian
            ebar = GetDistanceToCentralMeridianKM(ebar, falseEasting, zoneOriginScale);

            // Now solve for it
            return (Reduction(Type, HDist, ebar, hellBar, AZ));
        }

        /// <summary>
        /// Reduction
        /// </summary>
        /// Reduction from ground to grid C1 = start, C2 at Az
        public static double Reduction(ProjectionReductionType Type, double HDist,
                CoordinateModel C1, double Az, double falseEasting, double zoneOriginScale)
        {
            if (Math.Abs(HDist) < 0.001)
                return (HDist);

            // Use the start easting 
            double ebar = C1.X;
            // Uses the start point's easting and Z rather than a midpoint, so long lines reduce
            // slightly differently from the two-point overload.
            double hellBar = C1.Z;

            // Find distance to central meridian
            ebar = GetDistanceToCentralMeridianKM(ebar, falseEasting, zoneOriginScale);

            // Now solve for it
            return (Reduction(Type, HDist, ebar, hellBar, Az));
        }

        /// <summary>
        /// ReductionInverse()
        /// </summary>
        /// Reduction from grid to ground (in surveyunits)
        public static double ReductionInverse(ProjectionReductionType Type, double HDist, double Ym, double Hell, double AZ)
        {
            // Divides by the same factors Reduction multiplies by, so the pair round-trips when
            // given equal parameters.
            if (Math.Abs(HDist) < 0.001)
                return (HDist);

            double Rd = HDist;
            double H = Hell / 1000.0;

            switch (Type)
            {
                case ProjectionReductionType.UTM:
                    Rd = HDist / 0.9996 / (1.0 - H / 6383.0 + Ym * Ym / 81485378.0);
                    break;
                case ProjectionReductionType.GK:
                    Rd = HDist / (1.0 + Ym * Ym / 81485378.0);
                    break;
                case ProjectionReductionType.Soldner:
                    Rd = HDist / (1.0 + Ym * Ym * Math.Cos(AZ) / 81485378.0);
                    break;
                default:
                    break;
            }

            return (Rd);
        }

        /// <summary>
        /// ReductionInverse()
        /// </summary>
        /// Reduction from Grid to Ground (in coordinates) - coordinates supplied
        public static double ReductionInverse(ProjectionReductionType Type, double HDist,
                  CoordinateModel C1, CoordinateModel C2, double falseEasting, double zoneOriginScale)
        {
            if (Math.Abs(HDist) < 0.001)
                return (HDist);

            // Find average easting 
            double ebar = (C1.X + C2.X) / 2;
            double hellBar = (C1.Z + C2.Z) / 2;

            // Find direction for full parameters
            double AZ = SolvarixCogo.FindAngle(C1.Y, C1.X, C2.Y, C2.X);

            // Find distance to central meridian
            ebar = GetDistanceToCentralMeridianKM(ebar, falseEasting, zoneOriginScale);

            // Now solve for it
            return (ReductionInverse(Type, HDist, ebar, hellBar, AZ));
        }

        /// <summary>
        /// GetDistanceToCentralMeridianKM()
        /// </summary>
        public static double GetDistanceToCentralMeridianKM(double Easting, double FalseEasting, double Scale)
        {
            // Example: easting 600000, false easting 500000 and scale 0.9996 give 100000 / 1000 /
            // 0.9996, about 100.04 km.
            return ((Easting - FalseEasting) / 1000.0 / Scale);
        }

        /// <summary>
        /// GetDistanceToCentralMeridian()
        /// </summary>
        public static double GetDistanceToCentralMeridian (double Easting, double FalseEasting, double Scale)
        {
            return ((Easting - FalseEasting) / Scale);
        }
    }
}
