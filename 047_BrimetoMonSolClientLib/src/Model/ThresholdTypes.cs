namespace Brimeto.MonSol.ClientLib.Model
{
    /// <summary>
    /// Keys for the threshold evaluators that can be processed.
    /// </summary>
    internal static class ThresholdTypes
    {
        /// <summary>
        /// 2D displacement in cm.
        /// </summary>
        public const string d2D = "d2D";

        /// <summary>
        /// 3D displacement in cm.
        /// </summary>
        public const string d3D = "d3D";

        /// <summary>
        /// X displacement in cm.
        /// </summary>
        public const string dX = "Easting:rel";

        /// <summary>
        /// Y displacement in cm.
        /// </summary>
        public const string dY = "Northing:rel";

        /// <summary>
        /// Z displacement in cm.
        /// </summary>
        public const string dZ = "Elevation:rel";

        /// <summary>
        /// Transformed incrementals displacement in cm - as station.
        /// </summary>
        public const string Station = "Station";

        /// <summary>
        /// Transformed incrementals displacement in cm - as offset.
        /// </summary>
        public const string Offset = "Offset";

        /// <summary>
        /// Transformed incrementals displacement in cm - as vertical.
        /// </summary>
        public const string Vertical = "Vertical";
    }
}
