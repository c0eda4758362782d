namespace Brimeto.Sdk.UI.Commands {
    internal partial class StringTable {

        internal static string CommandLine_OffsetLine_KeywordCaption_EntireObject {
            get {
                return ResourceManager.GetString("CommandLine_OffsetLine_KeywordCaption_EntireObject", resourceCulture);
            }
        }

        internal static string CommandLine_OffsetLine_KeywordCaption_OffsetLast {
            get {
                return ResourceManager.GetString("CommandLine_OffsetLine_KeywordCaption_OffsetLast", resourceCulture);
            }
        }

        internal static string CommandLine_OffsetLine_KeywordCaption_Segment {
            get {
                return ResourceManager.GetString("CommandLine_OffsetLine_KeywordCaption_Segment", resourceCulture);
            }
        }
        
        internal static string CommandLine_OffsetLine_KeywordGroup_OffsetMode {
            get {
                return ResourceManager.GetString("CommandLine_OffsetLine_KeywordGroup_OffsetMode", resourceCulture);
            }
        }
        
        internal static string CommandLine_OffsetLine_KeywordGroup_OffsetRepeatedly {
            get {
                return ResourceManager.GetString("CommandLine_OffsetLine_KeywordGroup_OffsetRepeatedly", resourceCulture);
            }
        }
        
        internal static string CommandLine_OffsetLine_KeywordGroup_Side {
            get {
                return ResourceManager.GetString("CommandLine_OffsetLine_KeywordGroup_Side", resourceCulture);
            }
        }
        
        internal static string CommandLine_OffsetLine_Prompt_EnterEndingStation {
            get {
                return ResourceManager.GetString("CommandLine_OffsetLine_Prompt_EnterEndingStation", resourceCulture);
            }
        }
        
        internal static string CommandLine_OffsetLine_Prompt_EnterOffsetDistance {
            get {
                return ResourceManager.GetString("CommandLine_OffsetLine_Prompt_EnterOffsetDistance", resourceCulture);
            }
        }
        
        internal static string CommandLine_OffsetLine_Prompt_EnterStartingStation {
            get {
                return ResourceManager.GetString("CommandLine_OffsetLine_Prompt_EnterStartingStation", resourceCulture);
            }
        }
        
        internal static string CommandLine_OffsetLine_Prompt_EnterVerticalOffset {
            get {
                return ResourceManager.GetString("CommandLine_OffsetLine_Prompt_EnterVerticalOffset", resourceCulture);
            }
        }
        
        internal static string CommandLine_OffsetLine_Prompt_SpecifyLine {
            get {
                return ResourceManager.GetString("CommandLine_OffsetLine_Prompt_SpecifyLine", resourceCulture);
            }
        }
        
        internal static string CommandLine_OffsetLine_Prompt_SpecifySideToOffset {
            get {
                return ResourceManager.GetString("CommandLine_OffsetLine_Prompt_SpecifySideToOffset", resourceCulture);
            }
        }
        
        internal static string CommandLine_RotateObjects_Caption {
            get {
                return ResourceManager.GetString("CommandLine_RotateObjects_Caption", resourceCulture);
            }
        }
        
        internal static string CommandLine_RotateObjects_CommandName {
            get {
                return ResourceManager.GetString("CommandLine_RotateObjects_CommandName", resourceCulture);
            }
        }
        
        internal static string CommandLine_ScaleObjects_Caption {
            get {
                return ResourceManager.GetString("CommandLine_ScaleObjects_Caption", resourceCulture);
            }
        }
        
        internal static string CommandLine_ScaleObjects_CommandName {
            get {
                return ResourceManager.GetString("CommandLine_ScaleObjects_CommandName", resourceCulture);
            }
        }

        internal static string CommandLine_ScaleObjects_Prompt_InputCoordinateFrom {
            get {
                return ResourceManager.GetString("CommandLine_ScaleObjects_Prompt_InputCoordinateFrom", resourceCulture);
            }
        }
        
        internal static string CommandLine_ScaleObjects_Prompt_InputElevation {
            get {
                return ResourceManager.GetString("CommandLine_ScaleObjects_Prompt_InputElevation", resourceCulture);
            }
        }
        
        internal static string CommandLine_ScaleObjects_Prompt_InputScaleX {
            get {
                return ResourceManager.GetString("CommandLine_ScaleObjects_Prompt_InputScaleX", resourceCulture);
            }
        }
        
        internal static string CommandLine_ScaleObjects_Prompt_InputScaleY {
            get {
                return ResourceManager.GetString("CommandLine_ScaleObjects_Prompt_InputScaleY", resourceCulture);
            }
        }
        
        internal static string CommandLine_ScaleObjects_Prompt_InputVerticalScale {
            get {
                return ResourceManager.GetString("CommandLine_ScaleObjects_Prompt_InputVerticalScale", resourceCulture);
            }
        }
        
        internal static string CommandLine_ScaleObjects_Prompt_SelectObjectsToScale {
            get {
                return ResourceManager.GetString("CommandLine_ScaleObjects_Prompt_SelectObjectsToScale", resourceCulture);
            }
        }

        internal static string CommandLine_SelectSimilar_Caption {
            get {
                return ResourceManager.GetString("CommandLine_SelectSimilar_Caption", resourceCulture);
            }
        }
        
        internal static string CommandLine_SelectSimilar_CommandName {
            get {
                return ResourceManager.GetString("CommandLine_SelectSimilar_CommandName", resourceCulture);
            }
        }
        
        internal static string CommandLine_SelectSimilar_KeywordCaption_Select {
            get {
                return ResourceManager.GetString("CommandLine_SelectSimilar_KeywordCaption_Select", resourceCulture);
            }
        }
        
        internal static string CommandLine_SelectSimilar_Prompt_SelectPropertyOrSource {
            get {
                return ResourceManager.GetString("CommandLine_SelectSimilar_Prompt_SelectPropertyOrSource", resourceCulture);
            }
        }

        internal static string CommandLine_SelectSimilar_Result_NoObjectSelected {
            get {
                return ResourceManager.GetString("CommandLine_SelectSimilar_Result_NoObjectSelected", resourceCulture);
            }
        }
        
        internal static string CommandLine_SelectSimilar_Result_ObjectSelected {
            get {
                return ResourceManager.GetString("CommandLine_SelectSimilar_Result_ObjectSelected", resourceCulture);
            }
        }

        internal static string CommandLine_TrimExtend_Error_BoundingLinesTooShort {
            get {
                return ResourceManager.GetString("CommandLine_TrimExtend_Error_BoundingLinesTooShort", resourceCulture);
            }
        }
        
        internal static string CommandLine_TrimExtend_Error_DistanceTooShort {
            get {
                return ResourceManager.GetString("CommandLine_TrimExtend_Error_DistanceTooShort", resourceCulture);
            }
        }
        
        internal static string CommandLine_TrimExtend_KeywordCaption_BoundingLine {
            get {
                return ResourceManager.GetString("CommandLine_TrimExtend_KeywordCaption_BoundingLine", resourceCulture);
            }
        }
        
        internal static string CommandLine_TrimExtend_KeywordCaption_Distance {
            get {
                return ResourceManager.GetString("CommandLine_TrimExtend_KeywordCaption_Distance", resourceCulture);
            }
        }
        
        internal static string CommandLine_TrimExtend_KeywordGroup_ExtendMethodName {
            get {
                return ResourceManager.GetString("CommandLine_TrimExtend_KeywordGroup_ExtendMethodName", resourceCulture);
            }
        }

        internal static string CommandLine_TrimExtend_KeywordGroup_TrimMethodMode {
            get {
                return ResourceManager.GetString("CommandLine_TrimExtend_KeywordGroup_TrimMethodMode", resourceCulture);
            }
        }
        
        internal static string CommandLine_TrimExtend_NoBoundarySelected {
            get {
                return ResourceManager.GetString("CommandLine_TrimExtend_NoBoundarySelected", resourceCulture);
            }
        }
        
        internal static string CommandLine_TrimExtend_Prompt_InputDistance {
            get {
                return ResourceManager.GetString("CommandLine_TrimExtend_Prompt_InputDistance", resourceCulture);
            }
        }

        internal static string CommandLine_TrimExtend_Prompt_SelectBoundingLine {
            get {
                return ResourceManager.GetString("CommandLine_TrimExtend_Prompt_SelectBoundingLine", resourceCulture);
            }
        }
        
        internal static string CommandLine_TrimExtend_Result_ExtendedCount {
            get {
                return ResourceManager.GetString("CommandLine_TrimExtend_Result_ExtendedCount", resourceCulture);
            }
        }
        
        internal static string CommandLine_TrimExtend_Result_ExtendedToProjectionCount {
            get {
                return ResourceManager.GetString("CommandLine_TrimExtend_Result_ExtendedToProjectionCount", resourceCulture);
            }
        }
        
        internal static string CommandLine_TrimExtend_Result_IgnoreAlreadyIntersectsCount {
            get {
                return ResourceManager.GetString("CommandLine_TrimExtend_Result_IgnoreAlreadyIntersectsCount", resourceCulture);
            }
        }
        
        internal static string CommandLine_TrimExtend_Result_IgnoreBecomeCircle {
            get {
                return ResourceManager.GetString("CommandLine_TrimExtend_Result_IgnoreBecomeCircle", resourceCulture);
            }
        }
    }
}
