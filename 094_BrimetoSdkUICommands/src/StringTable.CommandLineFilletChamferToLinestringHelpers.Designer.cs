namespace Brimeto.Sdk.UI.Commands {
    internal partial class StringTable {
        
        internal static string CommandLine_FilletChamfer_Prompt_SpecifyEntireLine2 {
            get {
                return ResourceManager.GetString("CommandLine_FilletChamfer_Prompt_SpecifyEntireLine2", resourceCulture);
            }
        }
        
        internal static string CommandLine_FilletChamfer_Prompt_SpecifyLine1 {
            get {
                return ResourceManager.GetString("CommandLine_FilletChamfer_Prompt_SpecifyLine1", resourceCulture);
            }
        }
        
        internal static string CommandLine_FilletChamfer_Prompt_SpecifyLine2 {
            get {
                return ResourceManager.GetString("CommandLine_FilletChamfer_Prompt_SpecifyLine2", resourceCulture);
            }
        }
        
        internal static string CommandLine_InvalidCommand {
            get {
                return ResourceManager.GetString("CommandLine_InvalidCommand", resourceCulture);
            }
        }
        
        internal static string CommandLine_JoinLines_Caption {
            get {
                return ResourceManager.GetString("CommandLine_JoinLines_Caption", resourceCulture);
            }
        }
        
        internal static string CommandLine_JoinLines_CommandName {
            get {
                return ResourceManager.GetString("CommandLine_JoinLines_CommandName", resourceCulture);
            }
        }
        
        internal static string CommandLine_JoinLines_Error_CannotBeJoined {
            get {
                return ResourceManager.GetString("CommandLine_JoinLines_Error_CannotBeJoined", resourceCulture);
            }
        }
        
        internal static string CommandLine_JoinLines_Error_CannotDetermineEnds {
            get {
                return ResourceManager.GetString("CommandLine_JoinLines_Error_CannotDetermineEnds", resourceCulture);
            }
        }
        
        internal static string CommandLine_JoinLines_Error_CannotJoined {
            get {
                return ResourceManager.GetString("CommandLine_JoinLines_Error_CannotJoined", resourceCulture);
            }
        }
        
        internal static string CommandLine_JoinLines_Error_DifferentLayout {
            get {
                return ResourceManager.GetString("CommandLine_JoinLines_Error_DifferentLayout", resourceCulture);
            }
        }
        
        internal static string CommandLine_JoinLines_Error_MultipleInDifferntUcs {
            get {
                return ResourceManager.GetString("CommandLine_JoinLines_Error_MultipleInDifferntUcs", resourceCulture);
            }
        }
        
        internal static string CommandLine_JoinLines_Error_SameLineSelected {
            get {
                return ResourceManager.GetString("CommandLine_JoinLines_Error_SameLineSelected", resourceCulture);
            }
        }
        
        internal static string CommandLine_JoinLines_Prompt_SelectLines {
            get {
                return ResourceManager.GetString("CommandLine_JoinLines_Prompt_SelectLines", resourceCulture);
            }
        }
        
        internal static string CommandLine_JoinLines_Prompt_SelectLineToJoin {
            get {
                return ResourceManager.GetString("CommandLine_JoinLines_Prompt_SelectLineToJoin", resourceCulture);
            }
        }
        
        internal static string CommandLine_JoinLines_Warning_CreateSegment {
            get {
                return ResourceManager.GetString("CommandLine_JoinLines_Warning_CreateSegment", resourceCulture);
            }
        }
        
        internal static string CommandLine_JoinLines_Warning_SegmentsOverlap {
            get {
                return ResourceManager.GetString("CommandLine_JoinLines_Warning_SegmentsOverlap", resourceCulture);
            }
        }
        
        internal static string CommandLine_LinestringHelpers_Arc_KeywordCaption_ArcSide {
            get {
                return ResourceManager.GetString("CommandLine_LinestringHelpers_Arc_KeywordCaption_ArcSide", resourceCulture);
            }
        }
        
        internal static string CommandLine_LinestringHelpers_Arc_KeywordCaption_Large {
            get {
                return ResourceManager.GetString("CommandLine_LinestringHelpers_Arc_KeywordCaption_Large", resourceCulture);
            }
        }
        
        internal static string CommandLine_LinestringHelpers_Arc_KeywordCaption_Small {
            get {
                return ResourceManager.GetString("CommandLine_LinestringHelpers_Arc_KeywordCaption_Small", resourceCulture);
            }
        }
        
        internal static string CommandLine_LinestringHelpers_Arc_KeywordCaption_SmallLarge {
            get {
                return ResourceManager.GetString("CommandLine_LinestringHelpers_Arc_KeywordCaption_SmallLarge", resourceCulture);
            }
        }
        
        internal static string CommandLine_LinestringHelpers_DeflectionStraight_KeywordCaption_Backsight {
            get {
                return ResourceManager.GetString("CommandLine_LinestringHelpers_DeflectionStraight_KeywordCaption_Backsight", resourceCulture);
            }
        }
        
        internal static string CommandLine_LinestringHelpers_DeflectionStraight_KeywordCaption_Foresight {
            get {
                return ResourceManager.GetString("CommandLine_LinestringHelpers_DeflectionStraight_KeywordCaption_Foresight", resourceCulture);
            }
        }
        
        internal static string CommandLine_LinestringHelpers_DeflectionStraight_KeywordCaption_PerpendicularLeft {
            get {
                return ResourceManager.GetString("CommandLine_LinestringHelpers_DeflectionStraight_KeywordCaption_PerpendicularLeft", resourceCulture);
            }
        }
        
        internal static string CommandLine_LinestringHelpers_DeflectionStraight_KeywordCaption_PerpendicularRight {
            get {
                return ResourceManager.GetString("CommandLine_LinestringHelpers_DeflectionStraight_KeywordCaption_PerpendicularRight", resourceCulture);
            }
        }
        
        internal static string CommandLine_LinestringHelpers_DeflectionStraight_KeywordCaption_SpecifiedAngle {
            get {
                return ResourceManager.GetString("CommandLine_LinestringHelpers_DeflectionStraight_KeywordCaption_SpecifiedAngle", resourceCulture);
            }
        }
        
        internal static string CommandLine_LinestringHelpers_DeflectionStraight_KeywordCaption_SpecifiedBearing {
            get {
                return ResourceManager.GetString("CommandLine_LinestringHelpers_DeflectionStraight_KeywordCaption_SpecifiedBearing" +
                        "", resourceCulture);
            }
        }
        
        internal static string CommandLine_LinestringHelpers_DeflectionStraight_KeywordCaption_StraightAhead {
            get {
                return ResourceManager.GetString("CommandLine_LinestringHelpers_DeflectionStraight_KeywordCaption_StraightAhead", resourceCulture);
            }
        }
        
        internal static string CommandLine_LinestringHelpers_DeflectionStraight_KeywordGroupCaption_AngleFrom {
            get {
                return ResourceManager.GetString("CommandLine_LinestringHelpers_DeflectionStraight_KeywordGroupCaption_AngleFrom", resourceCulture);
            }
        }
        
        internal static string CommandLine_LinestringHelpers_DeflectionStraight_KeywordGroupCaption_DeflectionAngle {
            get {
                return ResourceManager.GetString("CommandLine_LinestringHelpers_DeflectionStraight_KeywordGroupCaption_DeflectionAng" +
                        "le", resourceCulture);
            }
        }
        
        internal static string CommandLine_LinestringHelpers_Location_Caption_Slope {
            get {
                return ResourceManager.GetString("CommandLine_LinestringHelpers_Location_Caption_Slope", resourceCulture);
            }
        }
        
        internal static string CommandLine_LinestringHelpers_Location_Error_SpecifiedAsStationProvider {
            get {
                return ResourceManager.GetString("CommandLine_LinestringHelpers_Location_Error_SpecifiedAsStationProvider", resourceCulture);
            }
        }
        
        internal static string CommandLine_LinestringHelpers_Location_KeywordCaption_ElevationMode_Elevation {
            get {
                return ResourceManager.GetString("CommandLine_LinestringHelpers_Location_KeywordCaption_ElevationMode_Elevation", resourceCulture);
            }
        }
        
        internal static string CommandLine_LinestringHelpers_Location_KeywordCaption_ElevationMode_Slope {
            get {
                return ResourceManager.GetString("CommandLine_LinestringHelpers_Location_KeywordCaption_ElevationMode_Slope", resourceCulture);
            }
        }
        
        internal static string CommandLine_LinestringHelpers_Location_KeywordGroupCaption_ElevationMode {
            get {
                return ResourceManager.GetString("CommandLine_LinestringHelpers_Location_KeywordGroupCaption_ElevationMode", resourceCulture);
            }
        }
        
        internal static string CommandLine_LinestringHelpers_LocationBase_KeywordCaption_AutoElevation {
            get {
                return ResourceManager.GetString("CommandLine_LinestringHelpers_LocationBase_KeywordCaption_AutoElevation", resourceCulture);
            }
        }
    }
}
