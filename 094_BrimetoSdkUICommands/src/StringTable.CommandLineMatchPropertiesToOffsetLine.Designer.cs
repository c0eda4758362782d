namespace Brimeto.Sdk.UI.Commands {
    internal partial class StringTable {
        
        internal static string CommandLine_MatchProperties_Result_ObjectChanged {
            get {
                return ResourceManager.GetString("CommandLine_MatchProperties_Result_ObjectChanged", resourceCulture);
            }
        }
        
        internal static string CommandLine_MatchProperties_Result_ObjectNotChanged {
            get {
                return ResourceManager.GetString("CommandLine_MatchProperties_Result_ObjectNotChanged", resourceCulture);
            }
        }
        
        internal static string CommandLine_MatchProperties_Result_ObjectSkipped {
            get {
                return ResourceManager.GetString("CommandLine_MatchProperties_Result_ObjectSkipped", resourceCulture);
            }
        }
        
        internal static string CommandLine_MatchProperties_Result_SameObjectSkipped {
            get {
                return ResourceManager.GetString("CommandLine_MatchProperties_Result_SameObjectSkipped", resourceCulture);
            }
        }
        
        internal static string CommandLine_MirrorObjects_Caption {
            get {
                return ResourceManager.GetString("CommandLine_MirrorObjects_Caption", resourceCulture);
            }
        }
        
        internal static string CommandLine_MirrorObjects_CommandName {
            get {
                return ResourceManager.GetString("CommandLine_MirrorObjects_CommandName", resourceCulture);
            }
        }
        
        internal static string CommandLine_MirrorObjects_KeywordCaption_DeleteSource {
            get {
                return ResourceManager.GetString("CommandLine_MirrorObjects_KeywordCaption_DeleteSource", resourceCulture);
            }
        }
        
        internal static string CommandLine_MirrorObjects_KeywordCaption_RetainSource {
            get {
                return ResourceManager.GetString("CommandLine_MirrorObjects_KeywordCaption_RetainSource", resourceCulture);
            }
        }
        
        internal static string CommandLine_MirrorObjects_Prompt_InputFromPoint {
            get {
                return ResourceManager.GetString("CommandLine_MirrorObjects_Prompt_InputFromPoint", resourceCulture);
            }
        }
        
        internal static string CommandLine_MirrorObjects_Prompt_InputToPoint {
            get {
                return ResourceManager.GetString("CommandLine_MirrorObjects_Prompt_InputToPoint", resourceCulture);
            }
        }
        
        internal static string CommandLine_MirrorObjects_Prompt_SelectObjects {
            get {
                return ResourceManager.GetString("CommandLine_MirrorObjects_Prompt_SelectObjects", resourceCulture);
            }
        }
        
        internal static string CommandLine_MoveObjectHelper_KeywordCaption_2D {
            get {
                return ResourceManager.GetString("CommandLine_MoveObjectHelper_KeywordCaption_2D", resourceCulture);
            }
        }
        
        internal static string CommandLine_MoveObjectHelper_KeywordCaption_3D {
            get {
                return ResourceManager.GetString("CommandLine_MoveObjectHelper_KeywordCaption_3D", resourceCulture);
            }
        }
        
        internal static string CommandLine_MoveObjectHelper_KeywordCaption_Copy {
            get {
                return ResourceManager.GetString("CommandLine_MoveObjectHelper_KeywordCaption_Copy", resourceCulture);
            }
        }
        
        internal static string CommandLine_MoveObjectHelper_KeywordCaption_Drag {
            get {
                return ResourceManager.GetString("CommandLine_MoveObjectHelper_KeywordCaption_Drag", resourceCulture);
            }
        }
        
        internal static string CommandLine_MoveObjectHelper_KeywordCaption_DragWith {
            get {
                return ResourceManager.GetString("CommandLine_MoveObjectHelper_KeywordCaption_DragWith", resourceCulture);
            }
        }
        
        internal static string CommandLine_MoveObjectHelper_KeywordCaption_Move {
            get {
                return ResourceManager.GetString("CommandLine_MoveObjectHelper_KeywordCaption_Move", resourceCulture);
            }
        }
        
        internal static string CommandLine_MoveObjectHelper_KeywordCaption_NoDrag {
            get {
                return ResourceManager.GetString("CommandLine_MoveObjectHelper_KeywordCaption_NoDrag", resourceCulture);
            }
        }
        
        internal static string CommandLine_MoveObjectHelper_KeywordGroupName_DragMode {
            get {
                return ResourceManager.GetString("CommandLine_MoveObjectHelper_KeywordGroupName_DragMode", resourceCulture);
            }
        }
        
        internal static string CommandLine_MoveObjectHelper_KeywordGroupName_MoveMode {
            get {
                return ResourceManager.GetString("CommandLine_MoveObjectHelper_KeywordGroupName_MoveMode", resourceCulture);
            }
        }
        
        internal static string CommandLine_MoveObjectHelper_KeywordGroupName_OperationMode {
            get {
                return ResourceManager.GetString("CommandLine_MoveObjectHelper_KeywordGroupName_OperationMode", resourceCulture);
            }
        }
        
        internal static string CommandLine_MoveObjectHelper_Prompt_InputCoordinateFrom {
            get {
                return ResourceManager.GetString("CommandLine_MoveObjectHelper_Prompt_InputCoordinateFrom", resourceCulture);
            }
        }
        
        internal static string CommandLine_MoveObjectHelper_Prompt_InputCoordinateTo {
            get {
                return ResourceManager.GetString("CommandLine_MoveObjectHelper_Prompt_InputCoordinateTo", resourceCulture);
            }
        }
        
        internal static string CommandLine_MoveObjectHelper_Prompt_InputRotateAngle {
            get {
                return ResourceManager.GetString("CommandLine_MoveObjectHelper_Prompt_InputRotateAngle", resourceCulture);
            }
        }
        
        internal static string CommandLine_MoveObjectHelper_Prompt_InputRotateOrigin {
            get {
                return ResourceManager.GetString("CommandLine_MoveObjectHelper_Prompt_InputRotateOrigin", resourceCulture);
            }
        }
        
        internal static string CommandLine_MoveObjectHelper_Prompt_SelectToCopy {
            get {
                return ResourceManager.GetString("CommandLine_MoveObjectHelper_Prompt_SelectToCopy", resourceCulture);
            }
        }
        
        internal static string CommandLine_MoveObjectHelper_Prompt_SelectToMove {
            get {
                return ResourceManager.GetString("CommandLine_MoveObjectHelper_Prompt_SelectToMove", resourceCulture);
            }
        }
        
        internal static string CommandLine_MoveObjectHelper_Prompt_SelectToRotate {
            get {
                return ResourceManager.GetString("CommandLine_MoveObjectHelper_Prompt_SelectToRotate", resourceCulture);
            }
        }
        
        internal static string CommandLine_MoveObjects_Caption {
            get {
                return ResourceManager.GetString("CommandLine_MoveObjects_Caption", resourceCulture);
            }
        }
        
        internal static string CommandLine_MoveObjects_CommandName {
            get {
                return ResourceManager.GetString("CommandLine_MoveObjects_CommandName", resourceCulture);
            }
        }
        
        internal static string CommandLine_OffsetLine_Caption {
            get {
                return ResourceManager.GetString("CommandLine_OffsetLine_Caption", resourceCulture);
            }
        }
        
        internal static string CommandLine_OffsetLine_CommandName {
            get {
                return ResourceManager.GetString("CommandLine_OffsetLine_CommandName", resourceCulture);
            }
        }
        
        internal static string CommandLine_OffsetLine_Error_BeginEndStations {
            get {
                return ResourceManager.GetString("CommandLine_OffsetLine_Error_BeginEndStations", resourceCulture);
            }
        }
        
        internal static string CommandLine_OffsetLine_Error_EndingStationNotValid {
            get {
                return ResourceManager.GetString("CommandLine_OffsetLine_Error_EndingStationNotValid", resourceCulture);
            }
        }
        
        internal static string CommandLine_OffsetLine_Error_EntityNotContainedInView {
            get {
                return ResourceManager.GetString("CommandLine_OffsetLine_Error_EntityNotContainedInView", resourceCulture);
            }
        }
        
        internal static string CommandLine_OffsetLine_Error_InvalidBeginSegment {
            get {
                return ResourceManager.GetString("CommandLine_OffsetLine_Error_InvalidBeginSegment", resourceCulture);
            }
        }
        
        internal static string CommandLine_OffsetLine_Error_InvalidEndSegment {
            get {
                return ResourceManager.GetString("CommandLine_OffsetLine_Error_InvalidEndSegment", resourceCulture);
            }
        }
        
        internal static string CommandLine_OffsetLine_Error_NoOffsetPolysegGenerated {
            get {
                return ResourceManager.GetString("CommandLine_OffsetLine_Error_NoOffsetPolysegGenerated", resourceCulture);
            }
        }
        
        internal static string CommandLine_OffsetLine_Error_OffsetDistanceNotValid {
            get {
                return ResourceManager.GetString("CommandLine_OffsetLine_Error_OffsetDistanceNotValid", resourceCulture);
            }
        }
        
        internal static string CommandLine_OffsetLine_Error_StartingStationNotValid {
            get {
                return ResourceManager.GetString("CommandLine_OffsetLine_Error_StartingStationNotValid", resourceCulture);
            }
        }
        
        internal static string CommandLine_OffsetLine_Error_VerticalOffsetNotValid {
            get {
                return ResourceManager.GetString("CommandLine_OffsetLine_Error_VerticalOffsetNotValid", resourceCulture);
            }
        }
    }
}
