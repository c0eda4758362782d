namespace Brimeto.BestPractices.SnapIns
{
    // Names under which the waypoint command writes its body.
    internal static class Constants
    {
        public const string XML_LOCATION_HOLD = "Hold";
        public const string XML_WAYPOINT_SPEED = "Speed";
    }
}
