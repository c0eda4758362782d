/*
 * Exposes localized text as static read-only string properties of a partial class, each a getter
 * that looks up an entry by key through ResourceManager with resourceCulture. The properties share
 * only those two class members and keep no state of their own, so they can be read in any order.
 * Nothing is cached, so each read repeats the lookup and reflects whatever resourceCulture holds
 * at that moment. Keys fall into groups by prefix, which names the dialog, control, command or
 * setting the text belongs to.
 */
namespace GARTEBEX.UI.Commands
{
    public partial class StrongTypedStringTable
    {

        /// <summary>
        /// Every property below follows one pattern: the getter passes a string literal equal to
        /// the property name as the key, so renaming the property without also renaming the literal
        /// and the resource entry breaks the link, and the compiler cannot catch a misspelled key
        /// because it is only a string.
        /// </summary>
        public static string ImportCSVSettingDialog_NoName {
            get {
                // The lookup runs on every read rather than once, so if resourceCulture changes
                // between two reads, the second read returns text for the new culture.
                return ResourceManager.GetString("ImportCSVSettingDialog_NoName", resourceCulture);
            }
        }

        /// <summary>
        /// A separate key from the NoName text above, so the two messages can be worded and
        /// translated independently.
        /// </summary>
        public static string ImportCSVSettingDialog_NotDeleteAllSetting {
            get {
                return ResourceManager.GetString("ImportCSVSettingDialog_NotDeleteAllSetting", resourceCulture);
            }
        }

        /// <summary>
        /// The value is returned exactly as GetString gives it; the getter takes no arguments, so
        /// any placeholders a Format entry holds are left for the caller to fill after reading it.
        /// </summary>
        public static string InstructionDataCtrl_DeltaElevationFormat {
            get {
                return ResourceManager.GetString("InstructionDataCtrl_DeltaElevationFormat", resourceCulture);
            }
        }

        public static string InstructionDataCtrl_ElevationFormat {
            get {
                return ResourceManager.GetString("InstructionDataCtrl_ElevationFormat", resourceCulture);
            }
        }

        /// <summary>
        /// Unlike the Format keys around it in the InstructionDataCtrl group, this key's name
        /// carries no Format suffix.
        /// </summary>
        public static string InstructionDataCtrl_NoCodeMessage {
            get {
                return ResourceManager.GetString("InstructionDataCtrl_NoCodeMessage", resourceCulture);
            }
        }

        public static string InstructionDataCtrl_OffsetFormat {
            get {
                return ResourceManager.GetString("InstructionDataCtrl_OffsetFormat", resourceCulture);
            }
        }

        public static string InstructionDataCtrl_SlopeFormat {
            get {
                return ResourceManager.GetString("InstructionDataCtrl_SlopeFormat", resourceCulture);
            }
        }

        /// <summary>
        /// The JapaneseEarthworkReportCmd group starts here; Caption and CommandName are distinct
        /// keys, so a culture can give them different text even when they look alike in one
        /// language.
        /// </summary>
        public static string JapaneseEarthworkReportCmd_Caption {
            get {
                return ResourceManager.GetString("JapaneseEarthworkReportCmd_Caption", resourceCulture);
            }
        }

        public static string JapaneseEarthworkReportCmd_CommandName {
            get {
                return ResourceManager.GetString("JapaneseEarthworkReportCmd_CommandName", resourceCulture);
            }
        }

        /// <summary>
        /// The Enter, Input and Select keys in this group are each looked up on their own, so
        /// reading one has no effect on the others.
        /// </summary>
        public static string JapaneseEarthworkReportCmd_EnterElevation {
            get {
                return ResourceManager.GetString("JapaneseEarthworkReportCmd_EnterElevation", resourceCulture);
            }
        }

        public static string JapaneseEarthworkReportCmd_EnterValidCoordinate {
            get {
                return ResourceManager.GetString("JapaneseEarthworkReportCmd_EnterValidCoordinate", resourceCulture);
            }
        }

        public static string JapaneseEarthworkReportCmd_InputValidValue {
            get {
                return ResourceManager.GetString("JapaneseEarthworkReportCmd_InputValidValue", resourceCulture);
            }
        }

        public static string JapaneseEarthworkReportCmd_NoCalculableArea {
            get {
                return ResourceManager.GetString("JapaneseEarthworkReportCmd_NoCalculableArea", resourceCulture);
            }
        }

        public static string JapaneseEarthworkReportCmd_SelectCloseLine {
            get {
                return ResourceManager.GetString("JapaneseEarthworkReportCmd_SelectCloseLine", resourceCulture);
            }
        }

        /// <summary>
        /// SelectDifferentSurface and SelectSurface share most of their name but are separate
        /// entries; pointing a caller at the wrong one still compiles and simply returns the other
        /// text.
        /// </summary>
        public static string JapaneseEarthworkReportCmd_SelectDifferentSurface {
            get {
                return ResourceManager.GetString("JapaneseEarthworkReportCmd_SelectDifferentSurface", resourceCulture);
            }
        }

        public static string JapaneseEarthworkReportCmd_SelectSurface {
            get {
                return ResourceManager.GetString("JapaneseEarthworkReportCmd_SelectSurface", resourceCulture);
            }
        }

        /// <summary>
        /// The Level group pairs most names with an Upper variant, for example Level_BaseCourse
        /// with Level_BaseCourseUpper; each variant is its own key with its own entry, and nothing
        /// here derives one from the other.
        /// </summary>
        public static string Level_BaseCourse {
            get {
                return ResourceManager.GetString("Level_BaseCourse", resourceCulture);
            }
        }

        public static string Level_BaseCourseUpper {
            get {
                return ResourceManager.GetString("Level_BaseCourseUpper", resourceCulture);
            }
        }

        public static string Level_BinderCourse {
            get {
                return ResourceManager.GetString("Level_BinderCourse", resourceCulture);
            }
        }

        public static string Level_BinderCourseUpper {
            get {
                return ResourceManager.GetString("Level_BinderCourseUpper", resourceCulture);
            }
        }

        /// <summary>
        /// Level_Excavation and Level_ExtraFill have no Upper variant in this group, so code that
        /// builds an Upper key from a base name would find no matching property for them.
        /// </summary>
        public static string Level_Excavation {
            get {
                return ResourceManager.GetString("Level_Excavation", resourceCulture);
            }
        }

        public static string Level_ExtraFill {
            get {
                return ResourceManager.GetString("Level_ExtraFill", resourceCulture);
            }
        }

        public static string Level_FinishedGrade {
            get {
                return ResourceManager.GetString("Level_FinishedGrade", resourceCulture);
            }
        }

        public static string Level_IntermediateCourse {
            get {
                return ResourceManager.GetString("Level_IntermediateCourse", resourceCulture);
            }
        }

        public static string Level_IntermediateCourseUpper {
            get {
                return ResourceManager.GetString("Level_IntermediateCourseUpper", resourceCulture);
            }
        }

        public static string Level_RoadbedCourse {
            get {
                return ResourceManager.GetString("Level_RoadbedCourse", resourceCulture);
            }
        }

        public static string Level_RoadbedCourseUpper {
            get {
                return ResourceManager.GetString("Level_RoadbedCourseUpper", resourceCulture);
            }
        }

        public static string Level_RoadSurface {
            get {
                return ResourceManager.GetString("Level_RoadSurface", resourceCulture);
            }
        }

        /// <summary>
        /// Level_SubBase, Level_SubBaseCourse and Level_SubBaseCourseUpper are three distinct keys
        /// that differ only by suffix, so a caller must pick the exact property; a near match
        /// returns different text without any error.
        /// </summary>
        public static string Level_SubBase {
            get {
                return ResourceManager.GetString("Level_SubBase", resourceCulture);
            }
        }

        public static string Level_SubBaseCourse {
            get {
                return ResourceManager.GetString("Level_SubBaseCourse", resourceCulture);
            }
        }

        public static string Level_SubBaseCourseUpper {
            get {
                return ResourceManager.GetString("Level_SubBaseCourseUpper", resourceCulture);
            }
        }

        /// <summary>
        /// Level_SubGrade ends the run of Level keys whose names have no Course suffix, alongside
        /// Level_RoadSurface and Level_FinishedGrade.
        /// </summary>
        public static string Level_SubGrade {
            get {
                return ResourceManager.GetString("Level_SubGrade", resourceCulture);
            }
        }

        public static string Level_SurfaceCourse {
            get {
                return ResourceManager.GetString("Level_SurfaceCourse", resourceCulture);
            }
        }

        public static string Level_SurfaceCourseUpper {
            get {
                return ResourceManager.GetString("Level_SurfaceCourseUpper", resourceCulture);
            }
        }

        /// <summary>
        /// The two ManageFinishedPavementStandardSettings keys hold error text; the getter only
        /// returns it, and any check that decides when the error applies is outside these
        /// properties.
        /// </summary>
        public static string ManageFinishedPavementStandardSettings_Error_EmptyClassification {
            get {
                return ResourceManager.GetString("ManageFinishedPavementStandardSettings_Error_EmptyClassification", resourceCulture);
            }
        }

        public static string ManageFinishedPavementStandardSettings_Error_EmptyConstruction {
            get {
                return ResourceManager.GetString("ManageFinishedPavementStandardSettings_Error_EmptyConstruction", resourceCulture);
            }
        }

        /// <summary>
        /// Crown, Flat and Slope in this group are three separate keys read the same way, so each
        /// can be localized without touching the others.
        /// </summary>
        public static string ManageFinishedSurfaceStandardSettings_Crown {
            get {
                return ResourceManager.GetString("ManageFinishedSurfaceStandardSettings_Crown", resourceCulture);
            }
        }

        public static string ManageFinishedSurfaceStandardSettings_Error_EmptyList {
            get {
                return ResourceManager.GetString("ManageFinishedSurfaceStandardSettings_Error_EmptyList", resourceCulture);
            }
        }

        public static string ManageFinishedSurfaceStandardSettings_Error_EmptyName {
            get {
                return ResourceManager.GetString("ManageFinishedSurfaceStandardSettings_Error_EmptyName", resourceCulture);
            }
        }

        public static string ManageFinishedSurfaceStandardSettings_Error_EmptyTitle {
            get {
                return ResourceManager.GetString("ManageFinishedSurfaceStandardSettings_Error_EmptyTitle", resourceCulture);
            }
        }

        /// <summary>
        /// Like the other Error keys, this returns message text only; duplicate-name detection is
        /// not done by this getter.
        /// </summary>
        public static string ManageFinishedSurfaceStandardSettings_Error_ExistsSameNameSetting {
            get {
                return ResourceManager.GetString("ManageFinishedSurfaceStandardSettings_Error_ExistsSameNameSetting", resourceCulture);
            }
        }

        public static string ManageFinishedSurfaceStandardSettings_Error_InvalidValue {
            get {
                return ResourceManager.GetString("ManageFinishedSurfaceStandardSettings_Error_InvalidValue", resourceCulture);
            }
        }

        public static string ManageFinishedSurfaceStandardSettings_Flat {
            get {
                return ResourceManager.GetString("ManageFinishedSurfaceStandardSettings_Flat", resourceCulture);
            }
        }

        /// <summary>
        /// NewSettingName is returned as stored, so any default name a caller builds from it
        /// depends on the current culture's entry.
        /// </summary>
        public static string ManageFinishedSurfaceStandardSettings_NewSettingName {
            get {
                return ResourceManager.GetString("ManageFinishedSurfaceStandardSettings_NewSettingName", resourceCulture);
            }
        }

        public static string ManageFinishedSurfaceStandardSettings_Slope {
            get {
                return ResourceManager.GetString("ManageFinishedSurfaceStandardSettings_Slope", resourceCulture);
            }
        }

        /// <summary>
        /// The ManageDorsatraFileDialog group starts here and uses the same lookup pattern as every
        /// other property above.
        /// </summary>
        public static string ManageDorsatraFileDialog_CAD {
            get {
                return ResourceManager.GetString("ManageDorsatraFileDialog_CAD", resourceCulture);
            }
        }

        public static string ManageDorsatraFileDialog_Caption {
            get {
                return ResourceManager.GetString("ManageDorsatraFileDialog_Caption", resourceCulture);
            }
        }

        public static string ManageDorsatraFileDialog_CommandName {
            get {
                return ResourceManager.GetString("ManageDorsatraFileDialog_CommandName", resourceCulture);
            }
        }

        public static string ManageDorsatraFileDialog_CommonFile {
            get {
                return ResourceManager.GetString("ManageDorsatraFileDialog_CommonFile", resourceCulture);
            }
        }

        /// <summary>
        /// ConfirmDelete is fetched like any other key; the getter neither shows a prompt nor acts
        /// on an answer.
        /// </summary>
        public static string ManageDorsatraFileDialog_ConfirmDelete {
            get {
                return ResourceManager.GetString("ManageDorsatraFileDialog_ConfirmDelete", resourceCulture);
            }
        }

        public static string ManageDorsatraFileDialog_Image {
            get {
                return ResourceManager.GetString("ManageDorsatraFileDialog_Image", resourceCulture);
            }
        }

        /// <summary>
        /// The Plus keys mirror CommonFile, Image and a Point entry by name, but each is a separate
        /// entry, so the Plus text is not built from its base key.
        /// </summary>
        public static string ManageDorsatraFileDialog_PlusCommonFile {
            get {
                return ResourceManager.GetString("ManageDorsatraFileDialog_PlusCommonFile", resourceCulture);
            }
        }

        public static string ManageDorsatraFileDialog_PlusImage {
            get {
                return ResourceManager.GetString("ManageDorsatraFileDialog_PlusImage", resourceCulture);
            }
        }

        /// <summary>
        /// Last key in the class here; adding a new entry means adding both a resource with this
        /// exact name pattern and a matching getter that passes the same literal.
        /// </summary>
        public static string ManageDorsatraFileDialog_PlusPoint {
            get {
                return ResourceManager.GetString("ManageDorsatraFileDialog_PlusPoint", resourceCulture);
            }
        }
    }
}
