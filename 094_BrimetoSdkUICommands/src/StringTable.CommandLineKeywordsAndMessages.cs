namespace Brimeto.Sdk.UI.Commands
{
    // The string table's keys the commands read that the designer pieces do not hold (looked up by their names; the part holds no
    // texts, so they find none).
    internal partial class StringTable
    {
        /// <summary>
        /// Each property does a fresh lookup on every read and keeps nothing, so a change of
        /// resourceCulture shows at the next read. nameof makes the key the property's own name, so
        /// renaming a property also renames the key it asks for.
        /// </summary>
        internal static string CommandLine_Common_KeywordShortcut_UndefinedElevation => ResourceManager.GetString(nameof(CommandLine_Common_KeywordShortcut_UndefinedElevation), resourceCulture);
        /// <summary>
        /// Help topics and image names go through the same table as prompt texts.
        /// ResourceManager.GetString returns null for an unknown key rather than throwing, so these
        /// can come back null as well.
        /// </summary>
        internal static string AutoVCE_Ext_CommandLine_TrimLines_HelpTopic => ResourceManager.GetString(nameof(AutoVCE_Ext_CommandLine_TrimLines_HelpTopic), resourceCulture);
        internal static string AutoVCE_Ext_CommandLine_TrimLines_ImageName => ResourceManager.GetString(nameof(AutoVCE_Ext_CommandLine_TrimLines_ImageName), resourceCulture);
        /// <summary>
        /// The key is exactly this identifier. A prefix other than CommandLine_ does not change
        /// where or how it is looked up.
        /// </summary>
        internal static string CommandLineWindowViewModel_GetSide_Right => ResourceManager.GetString(nameof(CommandLineWindowViewModel_GetSide_Right), resourceCulture);
        internal static string CommandLine_CommonPlatformCommands_Polygon_Clock => ResourceManager.GetString(nameof(CommandLine_CommonPlatformCommands_Polygon_Clock), resourceCulture);
        internal static string CommandLine_CommonPlatformCommands_Polygon_Counter => ResourceManager.GetString(nameof(CommandLine_CommonPlatformCommands_Polygon_Counter), resourceCulture);
        internal static string CommandLine_Common_Error_UnexpectedError => ResourceManager.GetString(nameof(CommandLine_Common_Error_UnexpectedError), resourceCulture);
        internal static string CommandLine_Common_Error_Unreachable => ResourceManager.GetString(nameof(CommandLine_Common_Error_Unreachable), resourceCulture);
        internal static string CommandLine_Common_KeywordDescription_UndefinedElevation => ResourceManager.GetString(nameof(CommandLine_Common_KeywordDescription_UndefinedElevation), resourceCulture);
        internal static string CommandLine_Common_KeywordDescription_UndefinedHeight => ResourceManager.GetString(nameof(CommandLine_Common_KeywordDescription_UndefinedHeight), resourceCulture);
        /// <summary>
        /// A keyword, its description and its shortcut are separate keys. Each is read on its own,
        /// so one can be present while another is missing.
        /// </summary>
        internal static string CommandLine_Common_Keyword_Right => ResourceManager.GetString(nameof(CommandLine_Common_Keyword_Right), resourceCulture);
        internal static string CommandLine_CreateBoundary_Keyword_BoundaryType_AvoidanceZone => ResourceManager.GetString(nameof(CommandLine_CreateBoundary_Keyword_BoundaryType_AvoidanceZone), resourceCulture);
        internal static string CommandLine_CreateBoundary_Keyword_BoundaryType_BorrowPit => ResourceManager.GetString(nameof(CommandLine_CreateBoundary_Keyword_BoundaryType_BorrowPit), resourceCulture);
        internal static string CommandLine_CreateBoundary_Keyword_BoundaryType_CutZone => ResourceManager.GetString(nameof(CommandLine_CreateBoundary_Keyword_BoundaryType_CutZone), resourceCulture);
        internal static string CommandLine_CreateBoundary_Keyword_BoundaryType_DumpZone => ResourceManager.GetString(nameof(CommandLine_CreateBoundary_Keyword_BoundaryType_DumpZone), resourceCulture);
        internal static string CommandLine_CreateBoundary_Keyword_BoundaryType_FillZone => ResourceManager.GetString(nameof(CommandLine_CreateBoundary_Keyword_BoundaryType_FillZone), resourceCulture);
        internal static string CommandLine_CreateBoundary_Keyword_BoundaryType_Generic => ResourceManager.GetString(nameof(CommandLine_CreateBoundary_Keyword_BoundaryType_Generic), resourceCulture);
        internal static string CommandLine_CreateBoundary_Keyword_BoundaryType_ProjectBoundary => ResourceManager.GetString(nameof(CommandLine_CreateBoundary_Keyword_BoundaryType_ProjectBoundary), resourceCulture);
        internal static string CommandLine_CreateBoundary_Keyword_BoundaryType_SectionBoundary => ResourceManager.GetString(nameof(CommandLine_CreateBoundary_Keyword_BoundaryType_SectionBoundary), resourceCulture);
        internal static string CommandLine_CreateBoundary_Keyword_BoundaryType_Stockpile => ResourceManager.GetString(nameof(CommandLine_CreateBoundary_Keyword_BoundaryType_Stockpile), resourceCulture);
        internal static string CommandLine_CreateBoundary_Keyword_SectionType_Compaction => ResourceManager.GetString(nameof(CommandLine_CreateBoundary_Keyword_SectionType_Compaction), resourceCulture);
        internal static string CommandLine_CreateBoundary_Keyword_SectionType_Utilities => ResourceManager.GetString(nameof(CommandLine_CreateBoundary_Keyword_SectionType_Utilities), resourceCulture);
        internal static string CommandLine_CreateBoundary_Prompt_Name => ResourceManager.GetString(nameof(CommandLine_CreateBoundary_Prompt_Name), resourceCulture);
        internal static string CommandLine_CreatePoint_KeywordDescription_ControlQuality => ResourceManager.GetString(nameof(CommandLine_CreatePoint_KeywordDescription_ControlQuality), resourceCulture);
        internal static string CommandLine_CreatePoint_KeywordDescription_Global => ResourceManager.GetString(nameof(CommandLine_CreatePoint_KeywordDescription_Global), resourceCulture);
        internal static string CommandLine_CreatePoint_KeywordDescription_Grid => ResourceManager.GetString(nameof(CommandLine_CreatePoint_KeywordDescription_Grid), resourceCulture);
        internal static string CommandLine_CreatePoint_KeywordDescription_LocalSite => ResourceManager.GetString(nameof(CommandLine_CreatePoint_KeywordDescription_LocalSite), resourceCulture);
        internal static string CommandLine_CreatePoint_KeywordDescription_MappingQuality => ResourceManager.GetString(nameof(CommandLine_CreatePoint_KeywordDescription_MappingQuality), resourceCulture);
        internal static string CommandLine_CreatePoint_KeywordDescription_SurveyQuality => ResourceManager.GetString(nameof(CommandLine_CreatePoint_KeywordDescription_SurveyQuality), resourceCulture);
        internal static string CommandLine_CreatePoint_KeywordDescription_UnknownQuality => ResourceManager.GetString(nameof(CommandLine_CreatePoint_KeywordDescription_UnknownQuality), resourceCulture);
        internal static string CommandLine_CreatePoint_Keyword_EnableAdvancedElevation => ResourceManager.GetString(nameof(CommandLine_CreatePoint_Keyword_EnableAdvancedElevation), resourceCulture);
        internal static string CommandLine_CreatePoint_Keyword_EnableAdvancedHeight => ResourceManager.GetString(nameof(CommandLine_CreatePoint_Keyword_EnableAdvancedHeight), resourceCulture);
        internal static string CommandLine_CreatePolyline_KeywordCaption_ClearExtendVertical => ResourceManager.GetString(nameof(CommandLine_CreatePolyline_KeywordCaption_ClearExtendVertical), resourceCulture);
        internal static string CommandLine_ExtendLines_Instruction => ResourceManager.GetString(nameof(CommandLine_ExtendLines_Instruction), resourceCulture);
        internal static string CommandLine_LinestringHelpers_DeflectionStraight_KeywordGroupCaption_AcrossFrom => ResourceManager.GetString(nameof(CommandLine_LinestringHelpers_DeflectionStraight_KeywordGroupCaption_AcrossFrom), resourceCulture);
        internal static string CommandLine_LinestringHelpers_DeflectionStraight_KeywordGroupCaption_Distance => ResourceManager.GetString(nameof(CommandLine_LinestringHelpers_DeflectionStraight_KeywordGroupCaption_Distance), resourceCulture);
        internal static string CommandLine_LinestringHelpers_DeflectionStraight_KeywordGroupCaption_EndOfLinestring => ResourceManager.GetString(nameof(CommandLine_LinestringHelpers_DeflectionStraight_KeywordGroupCaption_EndOfLinestring), resourceCulture);
        internal static string CommandLine_LinestringHelpers_DeflectionStraight_KeywordGroupCaption_Length => ResourceManager.GetString(nameof(CommandLine_LinestringHelpers_DeflectionStraight_KeywordGroupCaption_Length), resourceCulture);
        internal static string CommandLine_LinestringHelpers_Error_InvalidOperation => ResourceManager.GetString(nameof(CommandLine_LinestringHelpers_Error_InvalidOperation), resourceCulture);
        internal static string CommandLine_LinestringHelpers_LocationBase_KeywordDescription_AutoElevation => ResourceManager.GetString(nameof(CommandLine_LinestringHelpers_LocationBase_KeywordDescription_AutoElevation), resourceCulture);
        internal static string CommandLine_LinestringHelpers_Location_Caption_Coordinate => ResourceManager.GetString(nameof(CommandLine_LinestringHelpers_Location_Caption_Coordinate), resourceCulture);
        internal static string CommandLine_MoveObjectHelper_KeywordValue_Copy => ResourceManager.GetString(nameof(CommandLine_MoveObjectHelper_KeywordValue_Copy), resourceCulture);
        internal static string CommandLine_MoveObjectHelper_KeywordValue_Drag => ResourceManager.GetString(nameof(CommandLine_MoveObjectHelper_KeywordValue_Drag), resourceCulture);
        internal static string CommandLine_MoveObjectHelper_KeywordValue_Move => ResourceManager.GetString(nameof(CommandLine_MoveObjectHelper_KeywordValue_Move), resourceCulture);
        internal static string CommandLine_MoveObjectHelper_KeywordValue_Move2D => ResourceManager.GetString(nameof(CommandLine_MoveObjectHelper_KeywordValue_Move2D), resourceCulture);
        internal static string CommandLine_MoveObjectHelper_KeywordValue_Move3D => ResourceManager.GetString(nameof(CommandLine_MoveObjectHelper_KeywordValue_Move3D), resourceCulture);
        internal static string CommandLine_MoveObjectHelper_KeywordValue_NoDrag => ResourceManager.GetString(nameof(CommandLine_MoveObjectHelper_KeywordValue_NoDrag), resourceCulture);
        internal static string CommandLine_MoveObjectHelper_KeywordValue_WithDependent => ResourceManager.GetString(nameof(CommandLine_MoveObjectHelper_KeywordValue_WithDependent), resourceCulture);
        internal static string CommandLine_MoveObjectHelper_Setting_MoveMode => ResourceManager.GetString(nameof(CommandLine_MoveObjectHelper_Setting_MoveMode), resourceCulture);
        internal static string CommandLine_OffsetLine_Prompt_SelectLine => ResourceManager.GetString(nameof(CommandLine_OffsetLine_Prompt_SelectLine), resourceCulture);
        internal static string CommandLine_TrimLines_Key => ResourceManager.GetString(nameof(CommandLine_TrimLines_Key), resourceCulture);
        internal static string CommandLine_Trim_Action_Description => ResourceManager.GetString(nameof(CommandLine_Trim_Action_Description), resourceCulture);
        internal static string CommandLine_Trim_Execute => ResourceManager.GetString(nameof(CommandLine_Trim_Execute), resourceCulture);
        internal static string CommandLine_XYZLocation_Keyword_Elevation => ResourceManager.GetString(nameof(CommandLine_XYZLocation_Keyword_Elevation), resourceCulture);
        internal static string CommandLine_XYZLocation_Keyword_Enter_Elevation_Directly => ResourceManager.GetString(nameof(CommandLine_XYZLocation_Keyword_Enter_Elevation_Directly), resourceCulture);
        internal static string CommandLine_XYZLocation_Keyword_Slope => ResourceManager.GetString(nameof(CommandLine_XYZLocation_Keyword_Slope), resourceCulture);
        /// <summary>
        /// The _m_ in this and the next three names is part of the key. Names are matched character
        /// for character, and case is ignored only when the ResourceManager's IgnoreCase is set.
        /// </summary>
        internal static string CoordinateFromPointNumber_m_Keyword_Point => ResourceManager.GetString(nameof(CoordinateFromPointNumber_m_Keyword_Point), resourceCulture);
        internal static string CoordinateFromPointNumber_m_Keyword_Point_Shortcut => ResourceManager.GetString(nameof(CoordinateFromPointNumber_m_Keyword_Point_Shortcut), resourceCulture);
        /// <summary>
        /// Lower and title case are two stored entries. Neither casing is derived from the other,
        /// so both must be kept in step by hand.
        /// </summary>
        internal static string CoordinateFromStationOffset_m_Keyword_Station_OffsetLowerCase => ResourceManager.GetString(nameof(CoordinateFromStationOffset_m_Keyword_Station_OffsetLowerCase), resourceCulture);
        internal static string CoordinateFromStationOffset_m_Keyword_Station_OffsetTitleCase => ResourceManager.GetString(nameof(CoordinateFromStationOffset_m_Keyword_Station_OffsetTitleCase), resourceCulture);
        /// <summary>
        /// These three keys share only a prefix. Each is fetched alone, so a missing one leaves the
        /// others readable.
        /// </summary>
        internal static string CreateArc_HelpTopic => ResourceManager.GetString(nameof(CreateArc_HelpTopic), resourceCulture);
        internal static string CreateArc_ImageName => ResourceManager.GetString(nameof(CreateArc_ImageName), resourceCulture);
        internal static string CreateArc_Key => ResourceManager.GetString(nameof(CreateArc_Key), resourceCulture);
        /// <summary>
        /// Two parts of this partial class cannot declare the same member name, so a key already
        /// exposed in another part of StringTable cannot be added here again. This key and
        /// CommandLine_Common_Error_UnexpectedError are distinct entries.
        /// </summary>
        internal static string General_Error_UnexpectedErrorOccurred => ResourceManager.GetString(nameof(General_Error_UnexpectedErrorOccurred), resourceCulture);
        /// <summary>
        /// These names read like messages, but only the identifier is the key. The text shown is
        /// whatever the resource holds under it.
        /// </summary>
        internal static string MirrorObjects_GetToPoint_This_should_not_happen => ResourceManager.GetString(nameof(MirrorObjects_GetToPoint_This_should_not_happen), resourceCulture);
        internal static string MirrorObjects_GetUserSelectedObject_This_should_not_be_triggered => ResourceManager.GetString(nameof(MirrorObjects_GetUserSelectedObject_This_should_not_be_triggered), resourceCulture);
        /// <summary>
        /// nameof yields the bare identifier with no class or namespace, so these short keys are
        /// looked up as just NameStart and Rectangle.
        /// </summary>
        internal static string NameStart => ResourceManager.GetString(nameof(NameStart), resourceCulture);
        internal static string Rectangle => ResourceManager.GetString(nameof(Rectangle), resourceCulture);
        internal static string Unknown_DimensionLongName => ResourceManager.GetString(nameof(Unknown_DimensionLongName), resourceCulture);
    }
}
