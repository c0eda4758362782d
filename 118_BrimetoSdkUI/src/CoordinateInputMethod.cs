namespace Brimeto.Sdk.UI
{
    /// <summary>
    /// Type of input accepted for a coordinate.
    /// </summary>
    public enum CoordinateInputMethod
    {
        /// <summary>
        /// None means no coordinate input is accepted.
        /// </summary>
        None,
        NorthingEasting,
        NorthingEastingElevation,
        AngleDistance
    }
}
