namespace Brimeto.Sdk.UI.Commands {
    internal partial class StringTable {

        internal static string CommandLine_CreateBoundary_KeywordCaption_LimitByStation {
            get {
                return ResourceManager.GetString("CommandLine_CreateBoundary_KeywordCaption_LimitByStation", resourceCulture);
            }
        }
        
        internal static string CommandLine_CreateBoundary_KeywordGroupCaption_BoundaryType {
            get {
                return ResourceManager.GetString("CommandLine_CreateBoundary_KeywordGroupCaption_BoundaryType", resourceCulture);
            }
        }
        
        internal static string CommandLine_CreateBoundary_KeywordGroupCaption_CreationMethod {
            get {
                return ResourceManager.GetString("CommandLine_CreateBoundary_KeywordGroupCaption_CreationMethod", resourceCulture);
            }
        }
        
        internal static string CommandLine_CreateBoundary_KeywordGroupCaption_SectionType {
            get {
                return ResourceManager.GetString("CommandLine_CreateBoundary_KeywordGroupCaption_SectionType", resourceCulture);
            }
        }
        
        internal static string CommandLine_CreateBoundary_Prompt_EnterSecurityID {
            get {
                return ResourceManager.GetString("CommandLine_CreateBoundary_Prompt_EnterSecurityID", resourceCulture);
            }
        }

        internal static string CommandLine_CreateBoundary_Prompt_InputBeginStation {
            get {
                return ResourceManager.GetString("CommandLine_CreateBoundary_Prompt_InputBeginStation", resourceCulture);
            }
        }
        
        internal static string CommandLine_CreateBoundary_Prompt_InputEndStation {
            get {
                return ResourceManager.GetString("CommandLine_CreateBoundary_Prompt_InputEndStation", resourceCulture);
            }
        }
        
        internal static string CommandLine_CreateBoundary_Prompt_InputLeftOffset {
            get {
                return ResourceManager.GetString("CommandLine_CreateBoundary_Prompt_InputLeftOffset", resourceCulture);
            }
        }

        internal static string CommandLine_CreateBoundary_Prompt_InputRightOffset {
            get {
                return ResourceManager.GetString("CommandLine_CreateBoundary_Prompt_InputRightOffset", resourceCulture);
            }
        }
        
        internal static string CommandLine_CreateBoundary_Prompt_SelectAlignment {
            get {
                return ResourceManager.GetString("CommandLine_CreateBoundary_Prompt_SelectAlignment", resourceCulture);
            }
        }
        
        internal static string CommandLine_CreateBoundary_Prompt_SelectLine {
            get {
                return ResourceManager.GetString("CommandLine_CreateBoundary_Prompt_SelectLine", resourceCulture);
            }
        }

        internal static string CommandLine_CreateBoundary_Prompt_SpecifyAdditionalPoint {
            get {
                return ResourceManager.GetString("CommandLine_CreateBoundary_Prompt_SpecifyAdditionalPoint", resourceCulture);
            }
        }
        
        internal static string CommandLine_CreateBoundary_Prompt_SpecifyStartPoint {
            get {
                return ResourceManager.GetString("CommandLine_CreateBoundary_Prompt_SpecifyStartPoint", resourceCulture);
            }
        }

        internal static string CommandLine_CreateBoundary_Result_BoundaryFromExisting {
            get {
                return ResourceManager.GetString("CommandLine_CreateBoundary_Result_BoundaryFromExisting", resourceCulture);
            }
        }

        internal static string CommandLine_CreateBoundary_Warning_LeftOffsetPositive {
            get {
                return ResourceManager.GetString("CommandLine_CreateBoundary_Warning_LeftOffsetPositive", resourceCulture);
            }
        }

        internal static string CommandLine_CreateCircle_Caption {
            get {
                return ResourceManager.GetString("CommandLine_CreateCircle_Caption", resourceCulture);
            }
        }

        internal static string CommandLine_CreateCircle_CommandName {
            get {
                return ResourceManager.GetString("CommandLine_CreateCircle_CommandName", resourceCulture);
            }
        }
        
        internal static string CommandLine_CreateCircle_CreateModeKeywordGroup {
            get {
                return ResourceManager.GetString("CommandLine_CreateCircle_CreateModeKeywordGroup", resourceCulture);
            }
        }

        internal static string CommandLine_CreateCircle_Error_InvalidRadius {
            get {
                return ResourceManager.GetString("CommandLine_CreateCircle_Error_InvalidRadius", resourceCulture);
            }
        }
        
        internal static string CommandLine_CreateCircle_Error_InvalidThreePoints {
            get {
                return ResourceManager.GetString("CommandLine_CreateCircle_Error_InvalidThreePoints", resourceCulture);
            }
        }
        
        internal static string CommandLine_CreateCircle_KeywordCaption_CenterAndRadius {
            get {
                return ResourceManager.GetString("CommandLine_CreateCircle_KeywordCaption_CenterAndRadius", resourceCulture);
            }
        }
        
        internal static string CommandLine_CreateCircle_KeywordCaption_ThreePoint {
            get {
                return ResourceManager.GetString("CommandLine_CreateCircle_KeywordCaption_ThreePoint", resourceCulture);
            }
        }
        
        internal static string CommandLine_CreateCircle_Prompt_PickCenterPoint {
            get {
                return ResourceManager.GetString("CommandLine_CreateCircle_Prompt_PickCenterPoint", resourceCulture);
            }
        }
        
        internal static string CommandLine_CreateCircle_Prompt_PickFirstPoint {
            get {
                return ResourceManager.GetString("CommandLine_CreateCircle_Prompt_PickFirstPoint", resourceCulture);
            }
        }

        internal static string CommandLine_CreateCircle_Prompt_PickSecondPoint {
            get {
                return ResourceManager.GetString("CommandLine_CreateCircle_Prompt_PickSecondPoint", resourceCulture);
            }
        }
        
        internal static string CommandLine_CreateCircle_Prompt_PickThirdPoint {
            get {
                return ResourceManager.GetString("CommandLine_CreateCircle_Prompt_PickThirdPoint", resourceCulture);
            }
        }
        
        internal static string CommandLine_CreateCircle_Prompt_Radius {
            get {
                return ResourceManager.GetString("CommandLine_CreateCircle_Prompt_Radius", resourceCulture);
            }
        }

        internal static string CommandLine_CreateLineEntity_Prompt_SpecifyNextPoint {
            get {
                return ResourceManager.GetString("CommandLine_CreateLineEntity_Prompt_SpecifyNextPoint", resourceCulture);
            }
        }

        internal static string CommandLine_CreateLineEntity_Prompt_SpecifyStartPoint {
            get {
                return ResourceManager.GetString("CommandLine_CreateLineEntity_Prompt_SpecifyStartPoint", resourceCulture);
            }
        }

        internal static string CommandLine_CreateLinestring_Caption {
            get {
                return ResourceManager.GetString("CommandLine_CreateLinestring_Caption", resourceCulture);
            }
        }

        internal static string CommandLine_CreateLinestring_CommandName {
            get {
                return ResourceManager.GetString("CommandLine_CreateLinestring_CommandName", resourceCulture);
            }
        }
        
        internal static string CommandLine_CreatePoint_Caption {
            get {
                return ResourceManager.GetString("CommandLine_CreatePoint_Caption", resourceCulture);
            }
        }
        
        internal static string CommandLine_CreatePoint_CommandName {
            get {
                return ResourceManager.GetString("CommandLine_CreatePoint_CommandName", resourceCulture);
            }
        }
        
        internal static string CommandLine_CreatePoint_Erorr_OutOfBounds {
            get {
                return ResourceManager.GetString("CommandLine_CreatePoint_Erorr_OutOfBounds", resourceCulture);
            }
        }
        
        internal static string CommandLine_CreatePoint_Error_InvalidPointID {
            get {
                return ResourceManager.GetString("CommandLine_CreatePoint_Error_InvalidPointID", resourceCulture);
            }
        }
        
        internal static string CommandLine_CreatePoint_Error_PointAlreadyExist {
            get {
                return ResourceManager.GetString("CommandLine_CreatePoint_Error_PointAlreadyExist", resourceCulture);
            }
        }
        
        internal static string CommandLine_CreatePoint_Keyword_AutoElevation {
            get {
                return ResourceManager.GetString("CommandLine_CreatePoint_Keyword_AutoElevation", resourceCulture);
            }
        }

        internal static string CommandLine_CreatePoint_Keyword_AutoHeight {
            get {
                return ResourceManager.GetString("CommandLine_CreatePoint_Keyword_AutoHeight", resourceCulture);
            }
        }

        internal static string CommandLine_CreatePoint_Keyword_Disabled {
            get {
                return ResourceManager.GetString("CommandLine_CreatePoint_Keyword_Disabled", resourceCulture);
            }
        }

        internal static string CommandLine_CreatePoint_Keyword_Enabled {
            get {
                return ResourceManager.GetString("CommandLine_CreatePoint_Keyword_Enabled", resourceCulture);
            }
        }

        internal static string CommandLine_CreatePoint_Keyword_EnabledCheck {
            get {
                return ResourceManager.GetString("CommandLine_CreatePoint_Keyword_EnabledCheck", resourceCulture);
            }
        }
        
        internal static string CommandLine_CreatePoint_KeywordGroup_CoordSystem {
            get {
                return ResourceManager.GetString("CommandLine_CreatePoint_KeywordGroup_CoordSystem", resourceCulture);
            }
        }
    }
}
