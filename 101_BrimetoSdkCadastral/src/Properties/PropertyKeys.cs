namespace Brimeto.Properties
{
    // Names of the station-offset members' properties, used for their change transactions and bodies.
    internal static class PropertyKeys
    {
        /// <summary>
        /// Each value is the bare member name, without the type prefix before the underscore.
        /// Renaming a value changes the name recorded in transactions and bodies.
        /// </summary>
        public const string StationOffsetCoordinate_PointSerialNumber = "PointSerialNumber";
        public const string StationOffsetCoordinate_Position = "Position";
        public const string StationOffsetFactory_ErrorAdjustment = "ErrorAdjustment";
        public const string StationOffsetFactory_Name = "Name";
        public const string StationOffsetFactory_OffsetEnd = "OffsetEnd";
        public const string StationOffsetFactory_OffsetStart = "OffsetStart";
        public const string StationOffsetFactory_Points = "Points";
        public const string StationOffsetFactory_PosEnd = "PosEnd";
        public const string StationOffsetFactory_PosStart = "PosStart";
        public const string StationOffsetFactory_StationEnd = "StationEnd";
        public const string StationOffsetFactory_StationStart = "StationStart";
        /// <summary>
        /// These five equal the Id values of the StationOffsetPointPersistent_* classes; change
        /// them together.
        /// </summary>
        public const string StationOffsetPointPersistent_FeatureCode = "FeatureCode";
        public const string StationOffsetPointPersistent_Offset = "Offset";
        public const string StationOffsetPointPersistent_Point = "Point";
        public const string StationOffsetPointPersistent_PointId = "PointId";
        public const string StationOffsetPointPersistent_Station = "Station";
    }
}
