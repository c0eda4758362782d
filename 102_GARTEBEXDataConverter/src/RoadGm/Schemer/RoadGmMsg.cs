namespace GARTEBEX.Data.Converter.RoadGm.Schemer
{
    /// <summary>
    /// The messages the road geometry reader shows.
    /// </summary>
    internal static class RoadGmMsg
    {
        internal const string DLG_PROGRESS = "Reading the road geometry...";
    }
}
