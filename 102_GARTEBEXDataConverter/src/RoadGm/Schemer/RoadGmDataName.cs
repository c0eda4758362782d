namespace GARTEBEX.Data.Converter.RoadGm.Schemer
{
    /// <summary>
    /// The element names of the station equation: its interval (main and sub pitch) and its breaks.
    /// </summary>
    internal static class RoadGmDataName
    {
        internal const string XML_ROADPROTMANAGER_STATIONEQUATIONMANAGER = "Interval";
        internal const string XML_CHAIRMANAGER_INTERVAL = "Brake";
    }
}
