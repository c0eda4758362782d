namespace Brimeto.Sdk.UI.Commands {
    internal partial class StringTable {
        
        internal static string JoinLines_Execute_OneToSelectionJoined {
            get {
                return ResourceManager.GetString("JoinLines_Execute_OneToSelectionJoined", resourceCulture);
            }
        }
        
        internal static string JoinLines_Execute_Project_required_to_join_lines {
            get {
                return ResourceManager.GetString("JoinLines_Execute_Project_required_to_join_lines", resourceCulture);
            }
        }
        
        internal static string JoinLines_Execute_SupportJoining {
            get {
                return ResourceManager.GetString("JoinLines_Execute_SupportJoining", resourceCulture);
            }
        }
        
        internal static string JoinLines_Execute_TwoLinesJoined {
            get {
                return ResourceManager.GetString("JoinLines_Execute_TwoLinesJoined", resourceCulture);
            }
        }
        
        internal static string MatchProperties_Execute_Project_required_to_match_properties {
            get {
                return ResourceManager.GetString("MatchProperties_Execute_Project_required_to_match_properties", resourceCulture);
            }
        }
        
        internal static string MirrorObjects_Execute_Project_required_to_mirror_objects {
            get {
                return ResourceManager.GetString("MirrorObjects_Execute_Project_required_to_mirror_objects", resourceCulture);
            }
        }
        
        internal static string MoveObjects_Execute_ObjectsAreIgnored {
            get {
                return ResourceManager.GetString("MoveObjects_Execute_ObjectsAreIgnored", resourceCulture);
            }
        }
        
        internal static string MoveObjects_Execute_ObjectsAreMoved {
            get {
                return ResourceManager.GetString("MoveObjects_Execute_ObjectsAreMoved", resourceCulture);
            }
        }
        
        internal static string MoveObjects_Execute_Project_required {
            get {
                return ResourceManager.GetString("MoveObjects_Execute_Project_required", resourceCulture);
            }
        }
        
        internal static string OffsetLine_Execute_Project_required_to_offset_lines_ {
            get {
                return ResourceManager.GetString("OffsetLine_Execute_Project_required_to_offset_lines_", resourceCulture);
            }
        }
        
        internal static string Pick_a_Point_In_Plan_View_or_Sheet_View {
            get {
                return ResourceManager.GetString("Pick_a_Point_In_Plan_View_or_Sheet_View", resourceCulture);
            }
        }
        
        internal static string Registered_Field_Missing {
            get {
                return ResourceManager.GetString("Registered_Field_Missing", resourceCulture);
            }
        }
        
        internal static string RotateObjects_Execute_ObjectsAreIgnored {
            get {
                return ResourceManager.GetString("RotateObjects_Execute_ObjectsAreIgnored", resourceCulture);
            }
        }
        
        internal static string RotateObjects_Execute_ObjectsAreRotated {
            get {
                return ResourceManager.GetString("RotateObjects_Execute_ObjectsAreRotated", resourceCulture);
            }
        }
        
        internal static string RotateObjects_Execute_Project_required {
            get {
                return ResourceManager.GetString("RotateObjects_Execute_Project_required", resourceCulture);
            }
        }
        
        internal static string ScaleObjects_Execute_Project_required_to_scale_objects {
            get {
                return ResourceManager.GetString("ScaleObjects_Execute_Project_required_to_scale_objects", resourceCulture);
            }
        }
        
        internal static string SelectSimilar_Execute_Project_required_to_select_similar {
            get {
                return ResourceManager.GetString("SelectSimilar_Execute_Project_required_to_select_similar", resourceCulture);
            }
        }
        
        internal static string TrimLine_Execute_Project_required_to_trim_lines_ {
            get {
                return ResourceManager.GetString("TrimLine_Execute_Project_required_to_trim_lines_", resourceCulture);
            }
        }
    }
}
