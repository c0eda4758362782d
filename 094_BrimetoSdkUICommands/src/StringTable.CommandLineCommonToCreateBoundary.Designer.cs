namespace Brimeto.Sdk.UI.Commands {
    internal partial class StringTable {

        internal static string CommandLine_Common_Prompt_EnterAngle { get => ResourceManager.GetString("ENTER_ANGLE", resourceCulture); }

        internal static string CommandLine_Common_Prompt_EnterElevation { get => ResourceManager.GetString("ENTER_ELEVATION", resourceCulture); }

        internal static string CommandLine_Common_Prompt_EnterName { get => ResourceManager.GetString("ENTER_NAME", resourceCulture); }
        
        internal static string CommandLine_Common_Prompt_EnterRadius { get => ResourceManager.GetString("ENTER_RADIUS", resourceCulture); }

        internal static string CommandLine_Common_Prompt_SelectSingleEntity { get => ResourceManager.GetString("SELECT_SINGLE_ENTITY", resourceCulture); }

        internal static string CommandLine_Common_Prompt_SelectSingleLineEntity { get => ResourceManager.GetString("SELECT_SINGLE_LINE_ENTITY", resourceCulture); }

        internal static string CommandLine_CopyObjects_Caption { get => ResourceManager.GetString("COMMANDLINE_COPY_OBJECTS_CAPTION", resourceCulture); }

        internal static string CommandLine_CopyObjects_CommandName { get => ResourceManager.GetString("COMMANDLINE_COPY_OBJECTS_COMMANDNAME", resourceCulture); }
        
        internal static string CommandLine_CreateArc_Caption { get => ResourceManager.GetString("COMMANDLINE_CREATE_ARC_CAPTION", resourceCulture); }

        internal static string CommandLine_CreateArc_CommandName { get => ResourceManager.GetString("COMMANDLINE_CREATE_ARC_COMMANDNAME", resourceCulture); }

        internal static string CommandLine_CreateArc_Error_InvalidPoint { get => ResourceManager.GetString("COMMANDLINE_CREATE_ARC_INVALID_POINT", resourceCulture); }

        internal static string CommandLine_CreateArc_Error_InvalidPointForSCE { get => ResourceManager.GetString("COMMANDLINE_CREATE_ARC_INVALID_POINT_FOR_SCE", resourceCulture); }

        internal static string CommandLine_CreateArc_Error_TooClosePoint { get => ResourceManager.GetString("COMMANDLINE_CREATE_ARC_TOO_CLOSE_POINT", resourceCulture); }

        internal static string CommandLine_CreateArc_Error_TooSmallAngle { get => ResourceManager.GetString("COMMANDLINE_CREATE_ARC_TOO_SMALL_ANGLE", resourceCulture); }

        internal static string CommandLine_CreateArc_Error_TooSmallRadius { get => ResourceManager.GetString("COMMANDLINE_CREATE_ARC_TOO_SMALL_RADIUS", resourceCulture); }

        internal static string CommandLine_CreateArc_KeywordCaption_Mode_CSA { get => ResourceManager.GetString("COMMANDLINE_CREATE_ARC_KEYWORD_CAPTION_MODE_CSA", resourceCulture); }

        internal static string CommandLine_CreateArc_KeywordCaption_Mode_SCE { get => ResourceManager.GetString("COMMANDLINE_CREATE_ARC_KEYWORD_CAPTION_MODE_SCE", resourceCulture); }
        
        internal static string CommandLine_CreateArc_KeywordCaption_Mode_SEA { get => ResourceManager.GetString("COMMANDLINE_CREATE_ARC_KEYWORD_CAPTION_MODE_SEA", resourceCulture); }

        internal static string CommandLine_CreateArc_KeywordCaption_Mode_SER { get => ResourceManager.GetString("COMMANDLINE_CREATE_ARC_KEYWORD_CAPTION_MODE_SER", resourceCulture); }

        internal static string CommandLine_CreateArc_KeywordCaption_Mode_SME { get => ResourceManager.GetString("COMMANDLINE_CREATE_ARC_KEYWORD_CAPTION_MODE_SME", resourceCulture); }

        internal static string CommandLine_CreateArc_KeywordGroupCaption_Mode { get => ResourceManager.GetString("COMMANDLINE_CREATE_ARC_KEYWORD_GROUP_CAPTION_MODE", resourceCulture); }

        internal static string CommandLine_CreateArc_Prompt_CenterPoint { get => ResourceManager.GetString("COMMANDLINE_CREATE_ARC_PROMPT_CENTER_POINT", resourceCulture); }

        internal static string CommandLine_CreateArc_Prompt_EndPoint { get => ResourceManager.GetString("COMMANDLINE_CREATE_ARC_PROMPT_END_POINT", resourceCulture); }

        internal static string CommandLine_CreateArc_Prompt_MiddlePoint { get => ResourceManager.GetString("COMMANDLINE_CREATE_ARC_PROMPT_MIDDLE_POINT", resourceCulture); }

        internal static string CommandLine_CreateArc_Prompt_StartPoint { get => ResourceManager.GetString("COMMANDLINE_CREATE_ARC_PROMPT_START_POINT", resourceCulture); }
        
        internal static string CommandLine_CreateBoundary_Caption { get => ResourceManager.GetString("COMMANDLINE_CREATE_BOUNDARY_CAPTION", resourceCulture); }

        internal static string CommandLine_CreateBoundary_CommandName { get => ResourceManager.GetString("COMMANDLINE_CREATE_BOUNDARY_COMMANDNAME", resourceCulture); }

        internal static string CommandLine_CreateBoundary_Error_ExistingNotClosed { get => ResourceManager.GetString("COMMANDLINE_CREATE_BOUNDARY_EXISTING_NOT_CLOSED", resourceCulture); }

        internal static string CommandLine_CreateBoundary_Error_ExistingNotLine { get => ResourceManager.GetString("COMMANDLINE_CREATE_BOUNDARY_EXISTING_NOT_LINE", resourceCulture); }

        internal static string CommandLine_CreateBoundary_Error_InvalidExisting { get => ResourceManager.GetString("COMMANDLINE_CREATE_BOUNDARY_INVALID_EXISTING", resourceCulture); }

        internal static string CommandLine_CreateBoundary_Error_InvalidName { get => ResourceManager.GetString("COMMANDLINE_CREATE_BOUNDARY_INVALID_NAME", resourceCulture); }

        internal static string CommandLine_CreateBoundary_Error_InvalidOffset { get => ResourceManager.GetString("COMMANDLINE_CREATE_BOUNDARY_INVALID_OFFSET", resourceCulture); }

        internal static string CommandLine_CreateBoundary_Error_InvalidStation { get => ResourceManager.GetString("COMMANDLINE_CREATE_BOUNDARY_INVALID_STATION", resourceCulture); }

        internal static string CommandLine_CreateBoundary_Error_NoAlignment { get => ResourceManager.GetString("COMMANDLINE_CREATE_BOUNDARY_NO_ALIGNMENT", resourceCulture); }

        internal static string CommandLine_CreateBoundary_Error_NotSelected { get => ResourceManager.GetString("COMMANDLINE_CREATE_BOUNDARY_NOT_SELECTED", resourceCulture); }

        internal static string CommandLine_CreateBoundary_Error_OffsetsTooClose { get => ResourceManager.GetString("COMMANDLINE_CREATE_BOUNDARY_OFFSETS_TOO_CLOSE", resourceCulture); }

        internal static string CommandLine_CreateBoundary_Error_ProjectBoundaryExists { get => ResourceManager.GetString("COMMANDLINE_CREATE_BOUNDARY_PROJECT_BOUNDARY_EXISTS", resourceCulture); }

        internal static string CommandLine_CreateBoundary_Error_SamePoint { get => ResourceManager.GetString("COMMANDLINE_CREATE_BOUNDARY_SAME_POINT", resourceCulture); }

        internal static string CommandLine_CreateBoundary_Error_StationsTooClose { get => ResourceManager.GetString("COMMANDLINE_CREATE_BOUNDARY_STATIONS_TOO_CLOSE", resourceCulture); }

        internal static string CommandLine_CreateBoundary_KeywordCaption_CreationMethod_AlignmentCorridor { get => ResourceManager.GetString("COMMANDLINE_CREATE_BOUNDARY_KEYWORD_CAPTION_CREATIONMETHOD_ALIGNMENTCORRIDOR", resourceCulture); }

        internal static string CommandLine_CreateBoundary_KeywordCaption_CreationMethod_FromLine { get => ResourceManager.GetString("COMMANDLINE_CREATE_BOUNDARY_KEYWORD_CAPTION_CREATIONMETHOD_FROMLINE", resourceCulture); }
        
        internal static string CommandLine_CreateBoundary_KeywordCaption_CreationMethod_Polygon { get => ResourceManager.GetString("COMMANDLINE_CREATE_BOUNDARY_KEYWORD_CAPTION_CREATIONMETHOD_POLYGON", resourceCulture); }

        internal static string CommandLine_CreateBoundary_KeywordCaption_LastAlignment { get => ResourceManager.GetString("COMMANDLINE_CREATE_BOUNDARY_KEYWORD_CAPTION_LASTALIGNMENT", resourceCulture); }
    }
}
