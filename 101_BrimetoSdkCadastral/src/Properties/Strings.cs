namespace Brimeto.Properties
{
    // Names under which the station-offset coordinate writes its body.
    internal static class Strings
    {
        public const string StationOffsetCoordinate_Id_Key = "Id";
        public const string StationOffsetCoordinate_PointSerialNumber_Key = "PointSerialNumber";
        public const string StationOffsetCoordinate_Position_Key = "Position";
    }
}
