namespace Brimeto.Properties
{
    // Names under which StationOffsetPointPersistentItem writes its body, one class per member.
    internal static class StationOffsetPointPersistent_Id { public const string Id = "Id"; }
    /// <summary>
    /// Each Id equals the PropertyKeys value for the same member. Id itself has no PropertyKeys
    /// entry.
    /// </summary>
    internal static class StationOffsetPointPersistent_Point { public const string Id = "Point"; }
    internal static class StationOffsetPointPersistent_PointId { public const string Id = "PointId"; }
    internal static class StationOffsetPointPersistent_Offset { public const string Id = "Offset"; }
    internal static class StationOffsetPointPersistent_FeatureCode { public const string Id = "FeatureCode"; }
    internal static class StationOffsetPointPersistent_Station { public const string Id = "Station"; }
}
