namespace Brimeto.Sdk.UI.Commands {
    internal partial class StringTable {
        
        internal static string CommandLine_CreatePoint_KeywordGroup_Quality {
            get {
                return ResourceManager.GetString("CommandLine_CreatePoint_KeywordGroup_Quality", resourceCulture);
            }
        }
        
        internal static string CommandLine_CreatePoint_KeywordGroup_Status {
            get {
                return ResourceManager.GetString("CommandLine_CreatePoint_KeywordGroup_Status", resourceCulture);
            }
        }
        
        internal static string CommandLine_CreatePoint_Prompt_EnterEasting {
            get {
                return ResourceManager.GetString("CommandLine_CreatePoint_Prompt_EnterEasting", resourceCulture);
            }
        }
        
        internal static string CommandLine_CreatePoint_Prompt_EnterElevation {
            get {
                return ResourceManager.GetString("CommandLine_CreatePoint_Prompt_EnterElevation", resourceCulture);
            }
        }
        
        internal static string CommandLine_CreatePoint_Prompt_EnterFeatureCode {
            get {
                return ResourceManager.GetString("CommandLine_CreatePoint_Prompt_EnterFeatureCode", resourceCulture);
            }
        }
        
        internal static string CommandLine_CreatePoint_Prompt_EnterHeight {
            get {
                return ResourceManager.GetString("CommandLine_CreatePoint_Prompt_EnterHeight", resourceCulture);
            }
        }
        
        internal static string CommandLine_CreatePoint_Prompt_EnterLatitude {
            get {
                return ResourceManager.GetString("CommandLine_CreatePoint_Prompt_EnterLatitude", resourceCulture);
            }
        }
        
        internal static string CommandLine_CreatePoint_Prompt_EnterLongitude {
            get {
                return ResourceManager.GetString("CommandLine_CreatePoint_Prompt_EnterLongitude", resourceCulture);
            }
        }
        
        internal static string CommandLine_CreatePoint_Prompt_EnterNorthing {
            get {
                return ResourceManager.GetString("CommandLine_CreatePoint_Prompt_EnterNorthing", resourceCulture);
            }
        }
        
        internal static string CommandLine_CreatePoint_Prompt_EnterPointID {
            get {
                return ResourceManager.GetString("CommandLine_CreatePoint_Prompt_EnterPointID", resourceCulture);
            }
        }
        
        internal static string CommandLine_CreatePoint_Prompt_ReenterPointID {
            get {
                return ResourceManager.GetString("CommandLine_CreatePoint_Prompt_ReenterPointID", resourceCulture);
            }
        }
        
        internal static string CommandLine_CreatePolygon_Caption {
            get {
                return ResourceManager.GetString("CommandLine_CreatePolygon_Caption", resourceCulture);
            }
        }
        
        internal static string CommandLine_CreatePolygon_CommandName {
            get {
                return ResourceManager.GetString("CommandLine_CreatePolygon_CommandName", resourceCulture);
            }
        }
        
        internal static string CommandLine_CreatePolyline_Caption {
            get {
                return ResourceManager.GetString("CommandLine_CreatePolyline_Caption", resourceCulture);
            }
        }
        
        internal static string CommandLine_CreatePolyline_CommandName {
            get {
                return ResourceManager.GetString("CommandLine_CreatePolyline_CommandName", resourceCulture);
            }
        }
        
        internal static string CommandLine_CreatePolyline_EndLine {
            get {
                return ResourceManager.GetString("CommandLine_CreatePolyline_EndLine", resourceCulture);
            }
        }
        
        internal static string CommandLine_CreatePolyline_Error_CannotUndoAnyMore {
            get {
                return ResourceManager.GetString("CommandLine_CreatePolyline_Error_CannotUndoAnyMore", resourceCulture);
            }
        }
        
        internal static string CommandLine_CreatePolyline_KeywordCaption_Close {
            get {
                return ResourceManager.GetString("CommandLine_CreatePolyline_KeywordCaption_Close", resourceCulture);
            }
        }
        
        internal static string CommandLine_CreatePolyline_KeywordCaption_ExtendVertical {
            get {
                return ResourceManager.GetString("CommandLine_CreatePolyline_KeywordCaption_ExtendVertical", resourceCulture);
            }
        }
        
        internal static string CommandLine_CreatePolyline_KeywordName_Undo {
            get {
                return ResourceManager.GetString("CommandLine_CreatePolyline_KeywordName_Undo", resourceCulture);
            }
        }
        
        internal static string CommandLine_CreateRectangle_Caption {
            get {
                return ResourceManager.GetString("CommandLine_CreateRectangle_Caption", resourceCulture);
            }
        }
        
        internal static string CommandLine_CreateRectangle_CommandName {
            get {
                return ResourceManager.GetString("CommandLine_CreateRectangle_CommandName", resourceCulture);
            }
        }
        
        internal static string CommandLine_CreateRectangle_CreateModeKeywordGroup {
            get {
                return ResourceManager.GetString("CommandLine_CreateRectangle_CreateModeKeywordGroup", resourceCulture);
            }
        }
        
        internal static string CommandLine_CreateRectangle_KeywordCaption_Diagonal {
            get {
                return ResourceManager.GetString("CommandLine_CreateRectangle_KeywordCaption_Diagonal", resourceCulture);
            }
        }
        
        internal static string CommandLine_CreateRectangle_KeywordCaption_ThreePoint {
            get {
                return ResourceManager.GetString("CommandLine_CreateRectangle_KeywordCaption_ThreePoint", resourceCulture);
            }
        }
        
        internal static string CommandLine_CreateRectangle_Prompt_PickFirstPoint {
            get {
                return ResourceManager.GetString("CommandLine_CreateRectangle_Prompt_PickFirstPoint", resourceCulture);
            }
        }
        
        internal static string CommandLine_CreateRectangle_Prompt_PickSecondPoint {
            get {
                return ResourceManager.GetString("CommandLine_CreateRectangle_Prompt_PickSecondPoint", resourceCulture);
            }
        }
        
        internal static string CommandLine_CreateRectangle_Prompt_SpecifyWidth {
            get {
                return ResourceManager.GetString("CommandLine_CreateRectangle_Prompt_SpecifyWidth", resourceCulture);
            }
        }
        
        internal static string CommandLine_Delete_Caption {
            get {
                return ResourceManager.GetString("CommandLine_Delete_Caption", resourceCulture);
            }
        }
        
        internal static string CommandLine_Delete_CommandName {
            get {
                return ResourceManager.GetString("CommandLine_Delete_CommandName", resourceCulture);
            }
        }
        
        internal static string CommandLine_Delete_GetLogInfo_Objects_deleted {
            get {
                return ResourceManager.GetString("CommandLine_Delete_GetLogInfo_Objects_deleted", resourceCulture);
            }
        }
        
        internal static string CommandLine_Delete_Prompt_SelectToDelete {
            get {
                return ResourceManager.GetString("CommandLine_Delete_Prompt_SelectToDelete", resourceCulture);
            }
        }
        
        internal static string CommandLine_DivideLine_Caption {
            get {
                return ResourceManager.GetString("CommandLine_DivideLine_Caption", resourceCulture);
            }
        }
        
        internal static string CommandLine_DivideLine_CommandName {
            get {
                return ResourceManager.GetString("CommandLine_DivideLine_CommandName", resourceCulture);
            }
        }
        
        internal static string CommandLine_DivideLine_Error_CannotDivide {
            get {
                return ResourceManager.GetString("CommandLine_DivideLine_Error_CannotDivide", resourceCulture);
            }
        }
        
        internal static string CommandLine_DivideLine_Error_InvalidLength {
            get {
                return ResourceManager.GetString("CommandLine_DivideLine_Error_InvalidLength", resourceCulture);
            }
        }
        
        internal static string CommandLine_DivideLine_Error_InvalidNumberToDivide {
            get {
                return ResourceManager.GetString("CommandLine_DivideLine_Error_InvalidNumberToDivide", resourceCulture);
            }
        }
        
        internal static string CommandLine_DivideLine_Error_LengthExceedLine {
            get {
                return ResourceManager.GetString("CommandLine_DivideLine_Error_LengthExceedLine", resourceCulture);
            }
        }
        
        internal static string CommandLine_DivideLine_KeywordCaption_DivideMode_Length {
            get {
                return ResourceManager.GetString("CommandLine_DivideLine_KeywordCaption_DivideMode_Length", resourceCulture);
            }
        }
        
        internal static string CommandLine_DivideLine_KeywordCaption_DivideMode_Number {
            get {
                return ResourceManager.GetString("CommandLine_DivideLine_KeywordCaption_DivideMode_Number", resourceCulture);
            }
        }
        
        internal static string CommandLine_DivideLine_KeywordCaption_LengthType_2D {
            get {
                return ResourceManager.GetString("CommandLine_DivideLine_KeywordCaption_LengthType_2D", resourceCulture);
            }
        }
        
        internal static string CommandLine_DivideLine_KeywordCaption_LengthType_3D {
            get {
                return ResourceManager.GetString("CommandLine_DivideLine_KeywordCaption_LengthType_3D", resourceCulture);
            }
        }
        
        internal static string CommandLine_DivideLine_KeywordCaption_TargetType_Line {
            get {
                return ResourceManager.GetString("CommandLine_DivideLine_KeywordCaption_TargetType_Line", resourceCulture);
            }
        }
    }
}
