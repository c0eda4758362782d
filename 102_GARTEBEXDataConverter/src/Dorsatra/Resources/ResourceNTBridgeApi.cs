namespace GARTEBEX.Data.Converter.Dorsatra.Resources
{
    /// <summary>
    /// The messages of the NTBridge export (the string table of that name is not in the part).
    /// </summary>
    internal static class ResourceNTBridgeApi
    {
        internal const string ERROR50 = "An image's boundary takes nine points.";
    }
}
