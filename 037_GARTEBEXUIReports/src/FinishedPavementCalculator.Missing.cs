namespace GARTEBEX.UI.Reports
{
    partial class FinishedPavementCalculator
    {
        /// <summary>
        /// The value a result holds until it is computed (the calculator marks what it cannot compute with NaN).
        /// Written from its callers; no first-commit file holds it.
        /// </summary>
        internal const double TheValueOfInvalid = double.NaN;
    }
}
