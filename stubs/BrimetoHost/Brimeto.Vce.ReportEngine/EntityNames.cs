// Stand-in for Brimeto.Vce.ReportEngine.EntityNames of the host application's SDK: the names of the elements reports write
// their entities' values under.
namespace Brimeto.Vce.ReportEngine
{
    public static class EntityNames
    {
        public const string CALIBRATIONPOINTPAIR_GPSPOINT = "CalibrationPointPair_GPSPoint";
        public const string CALIBRATIONPOINTPAIR_GRIDPOINT = "CalibrationPointPair_GridPoint";
        public const string CALIBRATIONPOINTPAIR_USE = "CalibrationPointPair_Use";
        public const string POINT_EASTING = "Point_Easting";
        public const string POINT_ELEVATION = "Point_Elevation";
        public const string POINT_LATITUDE = "Point_Latitude";
        public const string POINT_LONGITUDE = "Point_Longitude";
        public const string POINT_NAME = "Point_Name";
        public const string POINT_NORTHING = "Point_Northing";
        public const string POINT_SERIAL = "Point_Serial";
        public const string POINT_WESTING = "Point_Westing";
        public const string TRAVERSE_NAME = "Traverse";
    }
}
