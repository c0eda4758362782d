namespace Brimeto.Sdk.UI.Commands {
    internal partial class StringTable {

        internal static string CreateArc_GroupBoxCSA_Center_point {
            get {
                return ResourceManager.GetString("CreateArc_GroupBoxCSA_Center_point", resourceCulture);
            }
        }
        
        internal static string CreateArc_GroupBoxSEA_Angle {
            get {
                return ResourceManager.GetString("CreateArc_GroupBoxSEA_Angle", resourceCulture);
            }
        }
        
        internal static string CreateArc_GroupBoxSer_End_point {
            get {
                return ResourceManager.GetString("CreateArc_GroupBoxSer_End_point", resourceCulture);
            }
        }
        
        internal static string CreateArc_GroupBoxSer_Left_Right {
            get {
                return ResourceManager.GetString("CreateArc_GroupBoxSer_Left_Right", resourceCulture);
            }
        }
        
        internal static string CreateArc_GroupBoxSer_Radius {
            get {
                return ResourceManager.GetString("CreateArc_GroupBoxSer_Radius", resourceCulture);
            }
        }
        
        internal static string CreateArc_GroupBoxSer_Start_point {
            get {
                return ResourceManager.GetString("CreateArc_GroupBoxSer_Start_point", resourceCulture);
            }
        }
        
        internal static string CreateArc_GroupBoxSME_Middle_point {
            get {
                return ResourceManager.GetString("CreateArc_GroupBoxSME_Middle_point", resourceCulture);
            }
        }
        
        internal static string CreateArc_ShortCaption {
            get {
                return ResourceManager.GetString("CreateArc_ShortCaption", resourceCulture);
            }
        }
        
        internal static string CreateArc_ToolTip_Text {
            get {
                return ResourceManager.GetString("CreateArc_ToolTip_Text", resourceCulture);
            }
        }
        
        internal static string CreateArc_ToolTip_Title {
            get {
                return ResourceManager.GetString("CreateArc_ToolTip_Title", resourceCulture);
            }
        }
        
        internal static string CreateArcCmdUI_ComputeCenterPointError {
            get {
                return ResourceManager.GetString("CreateArcCmdUI_ComputeCenterPointError", resourceCulture);
            }
        }
        
        internal static string CreateArcCmdUI_InsufficientData {
            get {
                return ResourceManager.GetString("CreateArcCmdUI_InsufficientData", resourceCulture);
            }
        }
        
        internal static string CreateArcCmdUI_InvalidData {
            get {
                return ResourceManager.GetString("CreateArcCmdUI_InvalidData", resourceCulture);
            }
        }
        
        internal static string CreateArcCmdUI_PointsOnStraightLineError {
            get {
                return ResourceManager.GetString("CreateArcCmdUI_PointsOnStraightLineError", resourceCulture);
            }
        }
        
        internal static string CreateArcOptions_3Points {
            get {
                return ResourceManager.GetString("CreateArcOptions_3Points", resourceCulture);
            }
        }
        
        internal static string CreateArcOptions_SCA {
            get {
                return ResourceManager.GetString("CreateArcOptions_SCA", resourceCulture);
            }
        }
        
        internal static string CreateArcOptions_SCE {
            get {
                return ResourceManager.GetString("CreateArcOptions_SCE", resourceCulture);
            }
        }
        
        internal static string CreateArcOptions_SEA {
            get {
                return ResourceManager.GetString("CreateArcOptions_SEA", resourceCulture);
            }
        }
        
        internal static string CreateArcOptions_SER {
            get {
                return ResourceManager.GetString("CreateArcOptions_SER", resourceCulture);
            }
        }
        
        internal static string CreateCircle_Caption {
            get {
                return ResourceManager.GetString("CreateCircle_Caption", resourceCulture);
            }
        }
        
        internal static string CreateCircle_CommandName {
            get {
                return ResourceManager.GetString("CreateCircle_CommandName", resourceCulture);
            }
        }
        
        internal static string CreateCircle_Error_Adding_to_ActiveView {
            get {
                return ResourceManager.GetString("CreateCircle_Error_Adding_to_ActiveView", resourceCulture);
            }
        }
        
        internal static string CreateCircle_Error_Elevation_Empty {
            get {
                return ResourceManager.GetString("CreateCircle_Error_Elevation_Empty", resourceCulture);
            }
        }
        
        internal static string CreateCircle_Error_Elevation_Invalid {
            get {
                return ResourceManager.GetString("CreateCircle_Error_Elevation_Invalid", resourceCulture);
            }
        }
        
        internal static string CreateCircle_Error_Point_Empty {
            get {
                return ResourceManager.GetString("CreateCircle_Error_Point_Empty", resourceCulture);
            }
        }
        
        internal static string CreateCircle_Error_Point_Invalid {
            get {
                return ResourceManager.GetString("CreateCircle_Error_Point_Invalid", resourceCulture);
            }
        }
        
        internal static string CreateCircle_Error_Radius_Empty {
            get {
                return ResourceManager.GetString("CreateCircle_Error_Radius_Empty", resourceCulture);
            }
        }
        
        internal static string CreateCircle_Error_Radius_Invalid {
            get {
                return ResourceManager.GetString("CreateCircle_Error_Radius_Invalid", resourceCulture);
            }
        }
        
        internal static string CreateCircle_Error_Radius_TooSmall {
            get {
                return ResourceManager.GetString("CreateCircle_Error_Radius_TooSmall", resourceCulture);
            }
        }
        
        internal static string CreateCircle_Execute_Cancel {
            get {
                return ResourceManager.GetString("CreateCircle_Execute_Cancel", resourceCulture);
            }
        }
        
        internal static string CreateCircle_Execute_Center_point {
            get {
                return ResourceManager.GetString("CreateCircle_Execute_Center_point", resourceCulture);
            }
        }
        
        internal static string CreateCircle_Execute_Create {
            get {
                return ResourceManager.GetString("CreateCircle_Execute_Create", resourceCulture);
            }
        }
        
        internal static string CreateCircle_Execute_Elevation {
            get {
                return ResourceManager.GetString("CreateCircle_Execute_Elevation", resourceCulture);
            }
        }
        
        internal static string CreateCircle_Execute_Layer {
            get {
                return ResourceManager.GetString("CreateCircle_Execute_Layer", resourceCulture);
            }
        }
        
        internal static string CreateCircle_Execute_Name {
            get {
                return ResourceManager.GetString("CreateCircle_Execute_Name", resourceCulture);
            }
        }
        
        internal static string CreateCircle_Execute_Project_required_to_create_a_circle_ {
            get {
                return ResourceManager.GetString("CreateCircle_Execute_Project_required_to_create_a_circle_", resourceCulture);
            }
        }
        
        internal static string CreateCircle_Execute_Project_required_to_create_a_circle_1 {
            get {
                return ResourceManager.GetString("CreateCircle_Execute_Project_required_to_create_a_circle_1", resourceCulture);
            }
        }
        
        internal static string CreateCircle_Execute_Radius {
            get {
                return ResourceManager.GetString("CreateCircle_Execute_Radius", resourceCulture);
            }
        }
        
        internal static string CreateCircle_Label {
            get {
                return ResourceManager.GetString("CreateCircle_Label", resourceCulture);
            }
        }
        
        internal static string CreateCircle_ShortCaption {
            get {
                return ResourceManager.GetString("CreateCircle_ShortCaption", resourceCulture);
            }
        }
        
        internal static string CreateCircle_ToolTip_Text {
            get {
                return ResourceManager.GetString("CreateCircle_ToolTip_Text", resourceCulture);
            }
        }
        
        internal static string CreateCircle_ToolTip_Title {
            get {
                return ResourceManager.GetString("CreateCircle_ToolTip_Title", resourceCulture);
            }
        }
        
        internal static string CreateCircleByThreePoints_CollinearPointsError {
            get {
                return ResourceManager.GetString("CreateCircleByThreePoints_CollinearPointsError", resourceCulture);
            }
        }
        
        internal static string CreateCircleByThreePointsn_Caption {
            get {
                return ResourceManager.GetString("CreateCircleByThreePointsn_Caption", resourceCulture);
            }
        }
        
        internal static string CreateCircleByThreePointsn_CommandName {
            get {
                return ResourceManager.GetString("CreateCircleByThreePointsn_CommandName", resourceCulture);
            }
        }
        
        internal static string CreateLinestring_Execute_Project_required_to_create_a_linestring {
            get {
                return ResourceManager.GetString("CreateLinestring_Execute_Project_required_to_create_a_linestring", resourceCulture);
            }
        }
        
        internal static string CreatePolyline_Execute_Project_required_to_create_a_polyline_ {
            get {
                return ResourceManager.GetString("CreatePolyline_Execute_Project_required_to_create_a_polyline_", resourceCulture);
            }
        }
        
        internal static string CreateRectangle_Caption {
            get {
                return ResourceManager.GetString("CreateRectangle_Caption", resourceCulture);
            }
        }
        
        internal static string CreateRectangle_CommandName {
            get {
                return ResourceManager.GetString("CreateRectangle_CommandName", resourceCulture);
            }
        }
        
        internal static string CreateRectangle_Error_Adding_Rectangle_To_Container {
            get {
                return ResourceManager.GetString("CreateRectangle_Error_Adding_Rectangle_To_Container", resourceCulture);
            }
        }
        
        internal static string CreateRectangle_Error_Duplicate_Points {
            get {
                return ResourceManager.GetString("CreateRectangle_Error_Duplicate_Points", resourceCulture);
            }
        }
        
        internal static string CreateRectangle_Error_Elevation_Empty {
            get {
                return ResourceManager.GetString("CreateRectangle_Error_Elevation_Empty", resourceCulture);
            }
        }
        
        internal static string CreateRectangle_Error_Elevation_Empty1 {
            get {
                return ResourceManager.GetString("CreateRectangle_Error_Elevation_Empty1", resourceCulture);
            }
        }
        
        internal static string CreateRectangle_Error_Point_Empty {
            get {
                return ResourceManager.GetString("CreateRectangle_Error_Point_Empty", resourceCulture);
            }
        }
        
        internal static string CreateRectangle_Error_Point_Invalid {
            get {
                return ResourceManager.GetString("CreateRectangle_Error_Point_Invalid", resourceCulture);
            }
        }
        
        internal static string CreateRectangle_Execute_Cancel {
            get {
                return ResourceManager.GetString("CreateRectangle_Execute_Cancel", resourceCulture);
            }
        }
    }
}
