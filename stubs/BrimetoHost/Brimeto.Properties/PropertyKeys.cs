// Stand-in for Brimeto.Properties.PropertyKeys of the host application's SDK: the keys that name the property grid's properties
// (each a fixed GUID derived from its name).
using System;

namespace Brimeto.Properties
{
    public static class PropertyKeys
    {
        public static readonly Guid Name_Name = new Guid("4a85b396-a67d-56e4-9f99-9c246106f10d");
        public static readonly Guid MonitoringProject_Epoch = new Guid("7720f1df-2888-580c-b364-6cbfd58530b5");
        public static readonly Guid SynchronizationStatus = new Guid("53dfe509-abcb-509a-9b28-363f4ffd5333");
        public static readonly Guid PointInformation_OriginalPointId = new Guid("e6784b6d-1656-584b-85ff-e03a0f6c70d7");
        public static readonly Guid PointInformation_NumberOfPoints = new Guid("ff1b3371-4dde-5473-806a-b933636ab957");
        public static readonly Guid PointInformation_NumberOfNotSyncedPoints = new Guid("481765ea-abd5-56ce-9e61-b3d4286c76e6");
        public static readonly Guid Coordinate_ReferenceDate_Displacement = new Guid("9ab07377-98d7-5d6c-8d2c-92e86c07a6d8");
        public static readonly Guid Coordinate_2D_Displacement = new Guid("db7541fd-da20-53be-986c-55dd83045a1b");
        public static readonly Guid Coordinate_3D_Displacement = new Guid("a8f2be82-0e3a-540b-b973-9591fabea7b4");
        public static readonly Guid Coordinate_Easting_Displacement = new Guid("2e54aa8d-e9a7-53c5-bd77-1fddeb555f23");
        public static readonly Guid Coordinate_Northing_Displacement = new Guid("4830d147-9c6b-57ea-9b00-30da6259da2c");
        public static readonly Guid Coordinate_Elevation_Displacement = new Guid("35679fab-cba6-5a3d-af69-1010c8ea0809");
        public static readonly Guid Coordinate_Threshold_Warning_2D = new Guid("24cec588-07d1-52ce-97af-dcec08f294ee");
        public static readonly Guid Coordinate_Threshold_Warning_3D = new Guid("c8fa1dce-f224-53d7-87eb-8ec351ffcea8");
        public static readonly Guid Coordinate_Threshold_Warning_Easting = new Guid("00bc443f-fde7-525c-8793-ace75ae0fada");
        public static readonly Guid Coordinate_Threshold_Warning_Northing = new Guid("267c05b1-ca26-59cc-bd2a-88c3fd7a8f5e");
        public static readonly Guid Coordinate_Threshold_Warning_Elevation = new Guid("8a95a515-ce77-5d8d-b31d-0ed05344b5e6");
        public static readonly Guid Coordinate_Threshold_Alarm_2D = new Guid("49f7dee8-1ae2-5d69-8e30-e297a389b253");
        public static readonly Guid Coordinate_Threshold_Alarm_3D = new Guid("3d36ebbd-797a-5269-bf51-ac49491d3d38");
        public static readonly Guid Coordinate_Threshold_Alarm_Easting = new Guid("febe5977-3ea2-553d-bffd-56482a9004dc");
        public static readonly Guid Coordinate_Threshold_Alarm_Northing = new Guid("a8050677-263f-5974-9cb2-18415d42c355");
        public static readonly Guid Coordinate_Threshold_Alarm_Elevation = new Guid("b400dd0e-b9b9-5e10-89a4-659f5a08e4ab");
        public static readonly Guid Coordinate_Threshold_Warning_Station = new Guid("e8bd5967-75cb-5368-8ccd-9d5a8916a338");
        public static readonly Guid Coordinate_Threshold_Warning_Offset = new Guid("2f3bb9ab-c641-5fcb-b9e3-a3a6969d097c");
        public static readonly Guid Coordinate_Threshold_Warning_Vertical = new Guid("267ab420-1241-554a-8f57-6bf1d52c8f0c");
        public static readonly Guid Coordinate_Threshold_Alarm_Station = new Guid("eaebf733-b866-58af-aed9-0fc8f4ab312e");
        public static readonly Guid Coordinate_Threshold_Alarm_Offset = new Guid("bbb5d1a5-3840-5400-9fb3-32b26ad484b2");
        public static readonly Guid Coordinate_Threshold_Alarm_Vertical = new Guid("2dd09ac0-655e-5834-9b9f-c011d44fdc7e");
        public static readonly Guid Alignment_Displacement_Station = new Guid("f5b07e46-c2e4-5636-8b53-e5182191a6d6");
        public static readonly Guid Alignment_Displacement_Offset = new Guid("e1ae1970-01e1-5601-8964-124bee373337");
        public static readonly Guid Alignment_Displacement_Vertical = new Guid("2a61d3fb-b707-5a92-808e-0f5fad8ef402");
    }
}
