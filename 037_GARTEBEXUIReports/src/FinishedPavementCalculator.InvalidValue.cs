namespace GARTEBEX.UI.Reports
{
    partial class FinishedPavementCalculator
    {
        /// <summary>
        /// The value a result holds until it is computed (the calculator marks what it cannot compute with NaN).
        /// </summary>
        internal const double TheValueOfInvalid = double.NaN;
    }
}
