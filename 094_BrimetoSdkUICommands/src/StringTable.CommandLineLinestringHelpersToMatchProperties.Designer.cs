namespace Brimeto.Sdk.UI.Commands {
    internal partial class StringTable {

        /// <summary>
        ///   Looks up a localized string similar to Arc Length({0}).
        /// </summary>
        internal static string CommandLine_LinestringHelpers_Prompt_ArcLength {
            get {
                return ResourceManager.GetString("CommandLine.LinestringHelpers.Prompt_ArcLength", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Enter the angle of the deflection angle.
        /// </summary>
        internal static string CommandLine_LinestringHelpers_Prompt_DeflectionStraight_EnterAngle {
            get {
                return ResourceManager.GetString("CommandLine.LinestringHelpers.Prompt_DeflectionStraight_EnterAngle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Enter the length of the straight.
        /// </summary>
        internal static string CommandLine_LinestringHelpers_Prompt_DeflectionStraight_EnterLength {
            get {
                return ResourceManager.GetString("CommandLine.LinestringHelpers.Prompt_DeflectionStraight_EnterLength", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Enter the bearing.
        /// </summary>
        internal static string CommandLine_LinestringHelpers_Prompt_EnterBearing {
            get {
                return ResourceManager.GetString("CommandLine.LinestringHelpers.Prompt_EnterBearing", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Enter the delta angle.
        /// </summary>
        internal static string CommandLine_LinestringHelpers_Prompt_EnterDeltaAngle {
            get {
                return ResourceManager.GetString("CommandLine.LinestringHelpers.Prompt_EnterDeltaAngle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Enter the radious.
        /// </summary>
        internal static string CommandLine_LinestringHelpers_Prompt_EnterRadius {
            get {
                return ResourceManager.GetString("CommandLine.LinestringHelpers.Prompt_EnterRadius", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The specified input mode is not supported for the specified segment..
        /// </summary>
        internal static string CommandLine_LinestringHelpers_SegmentHelper_Error_NotSupported {
            get {
                return ResourceManager.GetString("CommandLine.LinestringHelpers.SegmentHelper.Error_NotSupported", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Arc.
        /// </summary>
        internal static string CommandLine_LinestringHelpers_SegmentHelper_KeywordCaption_Arc {
            get {
                return ResourceManager.GetString("CommandLine.LinestringHelpers.SegmentHelper.KeywordCaption_Arc", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Best fit arc.
        /// </summary>
        internal static string CommandLine_LinestringHelpers_SegmentHelper_KeywordCaption_BestFitArc {
            get {
                return ResourceManager.GetString("CommandLine.LinestringHelpers.SegmentHelper.KeywordCaption_BestFitArc", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Coordinate.
        /// </summary>
        internal static string CommandLine_LinestringHelpers_SegmentHelper_KeywordCaption_Coordinate {
            get {
                return ResourceManager.GetString("CommandLine.LinestringHelpers.SegmentHelper.KeywordCaption_Coordinate", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Deflection angle.
        /// </summary>
        internal static string CommandLine_LinestringHelpers_SegmentHelper_KeywordCaption_DeflectionAngle {
            get {
                return ResourceManager.GetString("CommandLine.LinestringHelpers.SegmentHelper.KeywordCaption_DeflectionAngle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Line.
        /// </summary>
        internal static string CommandLine_LinestringHelpers_SegmentHelper_KeywordCaption_Line {
            get {
                return ResourceManager.GetString("CommandLine.LinestringHelpers.SegmentHelper.KeywordCaption_Line", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to PI arc.
        /// </summary>
        internal static string CommandLine_LinestringHelpers_SegmentHelper_KeywordCaption_PIArc {
            get {
                return ResourceManager.GetString("CommandLine.LinestringHelpers.SegmentHelper.KeywordCaption_PIArc", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Smooth curve.
        /// </summary>
        internal static string CommandLine_LinestringHelpers_SegmentHelper_KeywordCaption_SmoothCurve {
            get {
                return ResourceManager.GetString("CommandLine.LinestringHelpers.SegmentHelper.KeywordCaption_SmoothCurve", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Straight.
        /// </summary>
        internal static string CommandLine_LinestringHelpers_SegmentHelper_KeywordCaption_Straight {
            get {
                return ResourceManager.GetString("CommandLine.LinestringHelpers.SegmentHelper.KeywordCaption_Straight", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Tangent arc.
        /// </summary>
        internal static string CommandLine_LinestringHelpers_SegmentHelper_KeywordCaption_TangentArc {
            get {
                return ResourceManager.GetString("CommandLine.LinestringHelpers.SegmentHelper.KeywordCaption_TangentArc", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Input mode.
        /// </summary>
        internal static string CommandLine_LinestringHelpers_SegmentHelper_KeywordGroupCaption_InputMode {
            get {
                return ResourceManager.GetString("CommandLine.LinestringHelpers.SegmentHelper.KeywordGroupCaption_InputMode", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Too long length input. 
        ///Please input smaller value..
        /// </summary>
        internal static string CommandLine_LinestringHelpers_TangentArc_Error_TooLongLength {
            get {
                return ResourceManager.GetString("CommandLine.LinestringHelpers.TangentArc.Error_TooLongLength", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Beginning bearing.
        /// </summary>
        internal static string CommandLine_LinestringHelpers_TangentArc_KeywordCaption_BeginBearing {
            get {
                return ResourceManager.GetString("CommandLine.LinestringHelpers.TangentArc.KeywordCaption_BeginBearing", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Delta angle at beginning.
        /// </summary>
        internal static string CommandLine_LinestringHelpers_TangentArc_KeywordCaption_BeginDelta {
            get {
                return ResourceManager.GetString("CommandLine.LinestringHelpers.TangentArc.KeywordCaption_BeginDelta", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Radius at beginning.
        /// </summary>
        internal static string CommandLine_LinestringHelpers_TangentArc_KeywordCaption_BeginRadius {
            get {
                return ResourceManager.GetString("CommandLine.LinestringHelpers.TangentArc.KeywordCaption_BeginRadius", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Length at beginning.
        /// </summary>
        internal static string CommandLine_LinestringHelpers_TangentArc_KeywordCaption_BeginTangent {
            get {
                return ResourceManager.GetString("CommandLine.LinestringHelpers.TangentArc.KeywordCaption_BeginTangent", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Ending tangent.
        /// </summary>
        internal static string CommandLine_LinestringHelpers_TangentArc_KeywordCaption_EndTangent {
            get {
                return ResourceManager.GetString("CommandLine.LinestringHelpers.TangentArc.KeywordCaption_EndTangent", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Tangent tangent.
        /// </summary>
        internal static string CommandLine_LinestringHelpers_TangentArc_KeywordCaption_TangentTangent {
            get {
                return ResourceManager.GetString("CommandLine.LinestringHelpers.TangentArc.KeywordCaption_TangentTangent", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Tangent type.
        /// </summary>
        internal static string CommandLine_LinestringHelpers_TangentArc_KeywordCaption_TangentType {
            get {
                return ResourceManager.GetString("CommandLine.LinestringHelpers.TangentArc.KeywordCaption_TangentType", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Match Properties.
        /// </summary>
        internal static string CommandLine_MatchProperties_Caption {
            get {
                return ResourceManager.GetString("CommandLine.MatchProperties.Caption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to MATCHPROPERTIES.
        /// </summary>
        internal static string CommandLine_MatchProperties_CommandName {
            get {
                return ResourceManager.GetString("CommandLine.MatchProperties.CommandName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to There is no target object..
        /// </summary>
        internal static string CommandLine_MatchProperties_Error_NoTarget {
            get {
                return ResourceManager.GetString("CommandLine.MatchProperties.Error_NoTarget", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to No property can match with the target object..
        /// </summary>
        internal static string CommandLine_MatchProperties_Error_NoValidProperty {
            get {
                return ResourceManager.GetString("CommandLine.MatchProperties.Error_NoValidProperty", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to All object types.
        /// </summary>
        internal static string CommandLine_MatchProperties_KeywordCaption_AllObjectType {
            get {
                return ResourceManager.GetString("CommandLine.MatchProperties.KeywordCaption_AllObjectType", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Show Dialog.
        /// </summary>
        internal static string CommandLine_MatchProperties_KeywordCaption_ShowDialog {
            get {
                return ResourceManager.GetString("CommandLine.MatchProperties.KeywordCaption_ShowDialog", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Select a source object.
        /// </summary>
        internal static string CommandLine_MatchProperties_Prompt_SelectSource {
            get {
                return ResourceManager.GetString("CommandLine.MatchProperties.Prompt_SelectSource", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Select target objects.
        /// </summary>
        internal static string CommandLine_MatchProperties_Prompt_SelectTarget {
            get {
                return ResourceManager.GetString("CommandLine.MatchProperties.Prompt_SelectTarget", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to No properties to match..
        /// </summary>
        internal static string CommandLine_MatchProperties_Result_NoPropertiesToMatch {
            get {
                return ResourceManager.GetString("CommandLine.MatchProperties.Result_NoPropertiesToMatch", resourceCulture);
            }
        }
    }
}
