namespace Brimeto.MonSol.ClientLib.Model
{
    /// <summary>
    /// Keys for the threshold evaluators that can be processed.
    /// </summary>
    internal static class ThresholdComponentEvaluatorKeys
    {
        /// <summary>
        /// Planar displacement using a calculated treemap.
        /// </summary>
        public const string CalculatedPlanarDisplacement = "Calc:PlanarDisplacement";

        /// <summary>
        /// Total displacement using a calculated treemap.
        /// </summary>
        public const string CalculatedTotalDisplacement = "Calc:TotalDisplacement";

        /// <summary>
        /// Observed displacement using an observed treemap.
        /// </summary>
        public const string ObservationRelative = "Obs:rel";
    }
}
