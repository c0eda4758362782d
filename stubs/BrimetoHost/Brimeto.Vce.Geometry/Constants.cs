// Stand-in for Brimeto.Vce.Geometry.Constants of the host application's SDK: the angle and length constants geometry uses.
namespace Brimeto.Vce.Geometry
{
    public static class Constants
    {
        public const double Pi = System.Math.PI;
        public const double TwoPi = 2 * System.Math.PI;
        /// <summary>Lengths below this count as zero.</summary>
        public const double Resolution = 1e-9;
    

        /// <summary>The tolerances of the model.</summary>
        public static class Tolerance
        {
            /// <summary>Two model lengths closer than this are the same.</summary>
            public const double ModelAccuracy = 1e-6;
        }

        /// <summary>Differences below this count as none.</summary>
        public const double Precision = 1e-9;

        /// <summary>One foot in metres.</summary>
        public const double FOOT = 0.3048;

        /// <summary>One second of arc in radians.</summary>
        public const double ARCSEC = System.Math.PI / (180.0 * 3600.0);

        /// <summary>The value a coordinate holds until one is found.</summary>
        public const double INVALID_VALUE = double.MinValue;
        /// <summary>The side of a grid cell that volume grids start with (metres).</summary>
        public const double DefaultGridSpacing = 1.0;
    }
}
