namespace Brimeto.Sdk.UI.Commands {
    internal partial class StringTable {
        
        internal static string CoordinateFromBearingDistance_GetQuadrant_ {
            get {
                return ResourceManager.GetString("CoordinateFromBearingDistance_GetQuadrant_", resourceCulture);
            }
        }
        
        internal static string CoordinateFromBearingDistance_GetQuadrant_Enter_or_pick_angle {
            get {
                return ResourceManager.GetString("CoordinateFromBearingDistance_GetQuadrant_Enter_or_pick_angle", resourceCulture);
            }
        }
        
        internal static string CoordinateFromBearingDistance_GetValue_Enter_Easting {
            get {
                return ResourceManager.GetString("CoordinateFromBearingDistance_GetValue_Enter_Easting", resourceCulture);
            }
        }
        
        internal static string CoordinateFromBearingDistance_GetValue_Enter_Northing {
            get {
                return ResourceManager.GetString("CoordinateFromBearingDistance_GetValue_Enter_Northing", resourceCulture);
            }
        }
        
        internal static string CoordinateFromBearingDistance_GetValue_Enter_or_pick_start_point {
            get {
                return ResourceManager.GetString("CoordinateFromBearingDistance_GetValue_Enter_or_pick_start_point", resourceCulture);
            }
        }
        
        internal static string CoordinateFromBearingDistance_m_Keyword_Bearing_Distance {
            get {
                return ResourceManager.GetString("CoordinateFromBearingDistance_m_Keyword_Bearing_Distance", resourceCulture);
            }
        }
        
        internal static string CoordinateFromBearingDistance_m_Quad1_NE {
            get {
                return ResourceManager.GetString("CoordinateFromBearingDistance_m_Quad1_NE", resourceCulture);
            }
        }
        
        internal static string CoordinateFromBearingDistance_m_Quad2_SE {
            get {
                return ResourceManager.GetString("CoordinateFromBearingDistance_m_Quad2_SE", resourceCulture);
            }
        }
        
        internal static string CoordinateFromBearingDistance_m_Quad3_SW {
            get {
                return ResourceManager.GetString("CoordinateFromBearingDistance_m_Quad3_SW", resourceCulture);
            }
        }
        
        internal static string CoordinateFromBearingDistance_m_Quad4_NW {
            get {
                return ResourceManager.GetString("CoordinateFromBearingDistance_m_Quad4_NW", resourceCulture);
            }
        }
        
        internal static string CoordinateFromLatitudeLongitude_Caption_Lat_Long {
            get {
                return ResourceManager.GetString("CoordinateFromLatitudeLongitude_Caption_Lat_Long", resourceCulture);
            }
        }
        
        internal static string CoordinateFromLatitudeLongitude_GetValue_Enter_Latitude {
            get {
                return ResourceManager.GetString("CoordinateFromLatitudeLongitude_GetValue_Enter_Latitude", resourceCulture);
            }
        }
        
        internal static string CoordinateFromLatitudeLongitude_GetValue_Enter_Longitude {
            get {
                return ResourceManager.GetString("CoordinateFromLatitudeLongitude_GetValue_Enter_Longitude", resourceCulture);
            }
        }
        
        internal static string CoordinateFromLatitudeLongitude_m_Keyword_Lat_Long {
            get {
                return ResourceManager.GetString("CoordinateFromLatitudeLongitude_m_Keyword_Lat_Long", resourceCulture);
            }
        }
        
        internal static string CoordinateFromNorthingEasting_Caption_Northing_Easting {
            get {
                return ResourceManager.GetString("CoordinateFromNorthingEasting_Caption_Northing_Easting", resourceCulture);
            }
        }
        
        internal static string CoordinateFromNorthingEasting_GetValue_Enter_Easting {
            get {
                return ResourceManager.GetString("CoordinateFromNorthingEasting_GetValue_Enter_Easting", resourceCulture);
            }
        }
        
        internal static string CoordinateFromNorthingEasting_GetValue_Enter_Northing {
            get {
                return ResourceManager.GetString("CoordinateFromNorthingEasting_GetValue_Enter_Northing", resourceCulture);
            }
        }
        
        internal static string CoordinateFromNorthingEasting_m_Keyword_Northing_Easting {
            get {
                return ResourceManager.GetString("CoordinateFromNorthingEasting_m_Keyword_Northing_Easting", resourceCulture);
            }
        }
        
        internal static string CoordinateFromPointNumber_Caption_PointId {
            get {
                return ResourceManager.GetString("CoordinateFromPointNumber_Caption_PointId", resourceCulture);
            }
        }
        
        internal static string CoordinateFromPointNumber_GetPointObjectByName_Multiple_points_exist_with_a_point_ID_of__0____Unable_to_resolve_the_provided_text_ {
            get {
                return ResourceManager.GetString("CoordinateFromPointNumber_GetPointObjectByName_Multiple_points_exist_with_a_point_ID_of__0____Unable_to_resolve_the_provided_text_", resourceCulture);
            }
        }
        
        internal static string CoordinateFromPointNumber_GetPointObjectByName_Point_number__0__not_found_ {
            get {
                return ResourceManager.GetString("CoordinateFromPointNumber_GetPointObjectByName_Point_number__0__not_found_", resourceCulture);
            }
        }
        
        internal static string CoordinateFromPointNumber_GetValue_Enter_Point_Id {
            get {
                return ResourceManager.GetString("CoordinateFromPointNumber_GetValue_Enter_Point_Id", resourceCulture);
            }
        }
        
        internal static string CoordinateFromPointNumber_m_Keyword_PointId {
            get {
                return ResourceManager.GetString("CoordinateFromPointNumber_m_Keyword_PointId", resourceCulture);
            }
        }
        
        internal static string CoordinateFromStationOffset_Caption_Station_Offset {
            get {
                return ResourceManager.GetString("CoordinateFromStationOffset_Caption_Station_Offset", resourceCulture);
            }
        }
        
        internal static string CoordinateFromStationOffset_GetValue_Enter_Offset {
            get {
                return ResourceManager.GetString("CoordinateFromStationOffset_GetValue_Enter_Offset", resourceCulture);
            }
        }
        
        internal static string CoordinateFromStationOffset_GetValue_Enter_Station {
            get {
                return ResourceManager.GetString("CoordinateFromStationOffset_GetValue_Enter_Station", resourceCulture);
            }
        }
        
        internal static string CoordinateFromStationOffset_GetValue_Pick_station_provider {
            get {
                return ResourceManager.GetString("CoordinateFromStationOffset_GetValue_Pick_station_provider", resourceCulture);
            }
        }
        
        internal static string CoordinateFromStationOffset_m_Keyword_Station_Offset {
            get {
                return ResourceManager.GetString("CoordinateFromStationOffset_m_Keyword_Station_Offset", resourceCulture);
            }
        }
        
        internal static string CopyObjects_Execute_ObjectsAreCopied {
            get {
                return ResourceManager.GetString("CopyObjects_Execute_ObjectsAreCopied", resourceCulture);
            }
        }
        
        internal static string CopyObjects_Execute_ObjectsAreIgnored {
            get {
                return ResourceManager.GetString("CopyObjects_Execute_ObjectsAreIgnored", resourceCulture);
            }
        }
        
        internal static string CopyObjects_Execute_Project_required {
            get {
                return ResourceManager.GetString("CopyObjects_Execute_Project_required", resourceCulture);
            }
        }
        
        internal static string CreateArc_Caption {
            get {
                return ResourceManager.GetString("CreateArc_Caption", resourceCulture);
            }
        }
        
        internal static string CreateArc_CommandName {
            get {
                return ResourceManager.GetString("CreateArc_CommandName", resourceCulture);
            }
        }
        
        internal static string CreateArc_Execute_Apply {
            get {
                return ResourceManager.GetString("CreateArc_Execute_Apply", resourceCulture);
            }
        }
        
        internal static string CreateArc_Execute_Close {
            get {
                return ResourceManager.GetString("CreateArc_Execute_Close", resourceCulture);
            }
        }
        
        internal static string CreateArc_Execute_Create_arc_using {
            get {
                return ResourceManager.GetString("CreateArc_Execute_Create_arc_using", resourceCulture);
            }
        }
        
        internal static string CreateArc_Execute_Elevation {
            get {
                return ResourceManager.GetString("CreateArc_Execute_Elevation", resourceCulture);
            }
        }
        
        internal static string CreateArc_Execute_Layer {
            get {
                return ResourceManager.GetString("CreateArc_Execute_Layer", resourceCulture);
            }
        }
        
        internal static string CreateArc_Execute_Name {
            get {
                return ResourceManager.GetString("CreateArc_Execute_Name", resourceCulture);
            }
        }
        
        internal static string CreateArc_Execute_Project_required_to_create_arc {
            get {
                return ResourceManager.GetString("CreateArc_Execute_Project_required_to_create_arc", resourceCulture);
            }
        }
        
        internal static string CreateArc_Execute_Project_required_to_create_arc1 {
            get {
                return ResourceManager.GetString("CreateArc_Execute_Project_required_to_create_arc1", resourceCulture);
            }
        }
    }
}
