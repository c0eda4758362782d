// Stand-in for Brimeto.Vce.Resources.StringTable of the host application: the host's shared UI texts the parts show, in plain English.
namespace Brimeto.Vce.Resources
{
    public static class StringTable
    {
        public const string CSDSystemAndZoneProperties_CouldNotReadCSDDatabase = "Could not read the coordinate system database.";
        public const string CSDSystemAndZoneProperties_Name = "Coordinate system";
        public const string CSDSystemAndZoneProperties_NoCoordinateSystem = "No coordinate system";
        public const string CSDSystemAndZoneProperties_NoCurrentCoordinateSystem = "No current coordinate system";
        public const string CSDSystemAndZoneProperties_NoDatum = "No datum";
        public const string CSDSystemAndZoneProperties_NoZone = "No zone";
        public const string DatumNone = "None";
        public const string LocalizedCategory_AxisAlignment = "Axis alignment";
        public const string LocalizedCategory_CentralMeridian = "Central meridian";
        public const string LocalizedCategory_ProjectionOrigin = "Projection origin";
        public const string LocalizedCategory_ScaleFactor = "Scale factor";
        public const string LocalizedCategory_Units = "Units";
    }
}
