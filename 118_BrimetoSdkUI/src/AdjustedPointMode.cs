namespace Brimeto.Sdk.UI
{
    /// <summary>
    /// Mode used to adjust an entered point.
    /// </summary>
    public enum AdjustedPointMode
    {
        /// <summary>
        /// Mode used to adjust an entered point. None leaves the point as entered.
        /// </summary>
        None,
        Ortho,
        Tracking
    }
}
