/*
 * Exposes read-only static string properties, and each one fetches a localized text from
 * ResourceManager every time its getter runs. Every getter builds the resource name by calling b.k
 * with an empty string and an integer literal that differs from property to property. It then
 * passes that name and resourceCulture to GetString. Nothing is stored between reads, so each read
 * repeats the lookup against whatever resourceCulture holds at that moment. The properties do not
 * depend on one another and can be read in any order.
 */
namespace Brimeto.Sdk.UI.Commands
{
    internal partial class StringTable {

        /// <summary>
        /// The text itself lives in the resource set, so changing the wording means editing the
        /// resources, not this getter. If no resource matches the name, neither in resourceCulture
        /// nor in any fallback culture, GetString returns null instead of throwing. Callers that
        /// format or concatenate this text should therefore be ready for null.
        /// </summary>
        internal static string CommandLine_TrimExtend_Result_IgnoreEntityDoesNotSupportTrimExtendCount {
            get {
                return ResourceManager.GetString(global::b.k(@"", 57608), resourceCulture);
            }
        }

        internal static string CommandLine_TrimExtend_Result_IgnoreEntityIsZeroLengthCount {
            get {
                // When resourceCulture is null, GetString looks the name up in the current
                // thread's UI culture. When it is set, it is used instead, and the neutral
                // resources serve as the fallback for names missing from that culture.
                return ResourceManager.GetString(global::b.k(@"", 57441), resourceCulture);
            }
        }

        internal static string CommandLine_TrimExtend_Result_IgnoreLineIsClosedCount {
            get {
                return ResourceManager.GetString(global::b.k(@"", 63637), resourceCulture);
            }
        }

        internal static string CommandLine_TrimExtend_Result_IgnoreNoCrossedPoint {
            get {
                return ResourceManager.GetString(global::b.k(@"", 62136), resourceCulture);
            }
        }

        internal static string CommandLine_TrimExtend_Result_IgnoreNoIntersectionToExtendToCount {
            get {
                return ResourceManager.GetString(global::b.k(@"", 60582), resourceCulture);
            }
        }

        internal static string CommandLine_TrimExtend_Result_IgnoreNotIntersectCount {
            get {
                return ResourceManager.GetString(global::b.k(@"", 63071), resourceCulture);
            }
        }

        internal static string CommandLine_TrimExtend_Result_IgnoreShorterThanDistance {
            get {
                return ResourceManager.GetString(global::b.k(@"", 62863), resourceCulture);
            }
        }

        internal static string CommandLine_TrimExtend_Result_IgnoreUnknownIssueCount {
            get {
                return ResourceManager.GetString(global::b.k(@"", 59237), resourceCulture);
            }
        }

        /// <summary>
        /// If a resource exists under this name but is not a string, GetString throws
        /// InvalidOperationException. The failure then surfaces at the point where the property is
        /// read, not at startup.
        /// </summary>
        internal static string CommandLine_TrimExtend_Result_TrimmedCount {
            get {
                return ResourceManager.GetString(global::b.k(@"", 57502), resourceCulture);
            }
        }

        internal static string CommandLine_TrimExtend_Result_TrimmedToProjectionCount {
            get {
                return ResourceManager.GetString(global::b.k(@"", 62583), resourceCulture);
            }
        }

        /// <summary>
        /// Each read of a property in this group does a full resource lookup. Reading it
        /// repeatedly, for example once per prompt, performs that lookup every time.
        /// </summary>
        internal static string CommandLine_TrimLines_Caption {
            get {
                return ResourceManager.GetString(global::b.k(@"", 61341), resourceCulture);
            }
        }

        internal static string CommandLine_TrimLines_CommandName {
            get {
                return ResourceManager.GetString(global::b.k(@"", 58885), resourceCulture);
            }
        }

        internal static string CommandLine_TrimLines_Prompt_SelectLines {
            get {
                return ResourceManager.GetString(global::b.k(@"", 60167), resourceCulture);
            }
        }

        /// <summary>
        /// If no resources can be found at all for the neutral culture, GetString throws
        /// MissingManifestResourceException instead of returning null. A packaging problem
        /// therefore shows up on the first read of any property here.
        /// </summary>
        internal static string CommandLine_UnlicensedCommand {
            get {
                return ResourceManager.GetString(global::b.k(@"", 63331), resourceCulture);
            }
        }

        /// <summary>
        /// These two getters differ only in the literal passed to b.k. Swapping the literals would
        /// swap the texts they return, and nothing at compile time would catch it.
        /// </summary>
        internal static string CommandLineWindowViewModel_GetSideOrDefaultSideOrKeyword_Left {
            get {
                return ResourceManager.GetString(global::b.k(@"", 60945), resourceCulture);
            }
        }

        internal static string CommandLineWindowViewModel_GetSideOrDefaultSideOrKeyword_Right {
            get {
                return ResourceManager.GetString(global::b.k(@"", 59613), resourceCulture);
            }
        }

        /// <summary>
        /// These lookups behave like the rest. If reading resources fails, the exception comes from
        /// the getter itself, which matters when one of these texts is read while another error is
        /// already being handled.
        /// </summary>
        internal static string CommandProcessor_AssemblyLoadError {
            get {
                return ResourceManager.GetString(global::b.k(@"", 61551), resourceCulture);
            }
        }

        internal static string CommandProcessor_AssemblyLoadError_Title {
            get {
                return ResourceManager.GetString(global::b.k(@"", 59750), resourceCulture);
            }
        }

        internal static string CommandProcessor_AssemblyNotFound {
            get {
                return ResourceManager.GetString(global::b.k(@"", 57623), resourceCulture);
            }
        }

        internal static string CommandProcessor_CommandRunningError {
            get {
                return ResourceManager.GetString(global::b.k(@"", 63297), resourceCulture);
            }
        }

        internal static string CommandProcessor_RegistrationError_Caption {
            get {
                return ResourceManager.GetString(global::b.k(@"", 63035), resourceCulture);
            }
        }

        /// <summary>
        /// A new property of this shape needs a literal for which b.k yields a name present in the
        /// resources. A name with no entry gives null at run time, not a build error.
        /// </summary>
        internal static string CoordinateFromAngleDistance_Caption_Angle_Distance {
            get {
                return ResourceManager.GetString(global::b.k(@"", 60679), resourceCulture);
            }
        }

        internal static string CoordinateFromAngleDistance_GetStartingAngleFromOnePoint_Pick_end_point {
            get {
                return ResourceManager.GetString(global::b.k(@"", 58007), resourceCulture);
            }
        }

        internal static string CoordinateFromAngleDistance_GetStartingAngleFromTwoPoints_Pick_a_segment_to_set_reference_line {
            get {
                return ResourceManager.GetString(global::b.k(@"", 59362), resourceCulture);
            }
        }

        internal static string CoordinateFromAngleDistance_GetStartingAngleFromTwoPoints_Pick_end_point {
            get {
                return ResourceManager.GetString(global::b.k(@"", 61203), resourceCulture);
            }
        }

        internal static string CoordinateFromAngleDistance_GetStartingAngleFromTwoPoints_Pick_start_point {
            get {
                return ResourceManager.GetString(global::b.k(@"", 59461), resourceCulture);
            }
        }

        internal static string CoordinateFromAngleDistance_GetValue_Enter_Angle {
            get {
                return ResourceManager.GetString(global::b.k(@"", 61159), resourceCulture);
            }
        }

        internal static string CoordinateFromAngleDistance_GetValue_Enter_Distance {
            get {
                return ResourceManager.GetString(global::b.k(@"", 63281), resourceCulture);
            }
        }

        internal static string CoordinateFromAngleDistance_m_Keyword_Angle_Distance {
            get {
                return ResourceManager.GetString(global::b.k(@"", 60829), resourceCulture);
            }
        }

        internal static string CoordinateFromAngleDistance_m_LineKeyword_Line {
            get {
                return ResourceManager.GetString(global::b.k(@"", 62065), resourceCulture);
            }
        }

        internal static string CoordinateFromAngleDistance_m_PointsKeyword_Points {
            get {
                return ResourceManager.GetString(global::b.k(@"", 62508), resourceCulture);
            }
        }

        /// <summary>
        /// This group follows the same pattern. The caption, the prompts and the keyword text are
        /// separate lookups, so each can be localized on its own.
        /// </summary>
        internal static string CoordinateFromAzimuthDistance_Caption_Azimuth_Distance {
            get {
                return ResourceManager.GetString(global::b.k(@"", 58181), resourceCulture);
            }
        }

        internal static string CoordinateFromAzimuthDistance_GetValue_Enter_Azimuth {
            get {
                return ResourceManager.GetString(global::b.k(@"", 57719), resourceCulture);
            }
        }

        internal static string CoordinateFromAzimuthDistance_GetValue_Enter_Distance {
            get {
                return ResourceManager.GetString(global::b.k(@"", 58167), resourceCulture);
            }
        }

        internal static string CoordinateFromAzimuthDistance_GetValue_Enter_or_pick_start_point {
            get {
                return ResourceManager.GetString(global::b.k(@"", 61476), resourceCulture);
            }
        }

        internal static string CoordinateFromAzimuthDistance_m_Keyword_Azimuth_Distance {
            get {
                return ResourceManager.GetString(global::b.k(@"", 62860), resourceCulture);
            }
        }

        internal static string CoordinateFromBearingDistance_Caption_Angle_Distance {
            get {
                return ResourceManager.GetString(global::b.k(@"", 59761), resourceCulture);
            }
        }

        /// <summary>
        /// Like every getter here, this one has no argument checks, no caching and no fallback text
        /// of its own, so its result is exactly what GetString returns.
        /// </summary>
        internal static string CoordinateFromBearingDistance_GetDistance_Enter_or_pick_distance {
            get {
                return ResourceManager.GetString(global::b.k(@"", 60669), resourceCulture);
            }
        }
    }
}
