/*
 * Exposes localized strings as read-only static properties of the partial StrongTypedStringTable
 * class, so callers read a typed member instead of passing a raw key around. Each getter hands a
 * literal key, spelled exactly like the property's own name, to ResourceManager.GetString together
 * with the shared resourceCulture field. Nothing is cached in these getters: every read performs a
 * fresh lookup, so the value follows whatever ResourceManager and resourceCulture hold at that
 * moment. The properties are independent of one another and can be read in any order.
 */
namespace GARTEBEX.UI.Commands {
    public partial class StrongTypedStringTable {
        
        /// <summary>
        /// The members are sorted alphabetically by key, from CuttingTypeName to FillingTypeName,
        /// so a new entry belongs in its sorted place to keep the list easy to search.
        /// </summary>
        public static string FinishedSurfaceReportCmdUI_CuttingTypeName {
            get {
                // The key literal must stay identical to the resource entry name. The compiler
                // does not check the string, so a mistyped or edited literal surfaces only at run
                // time, when the lookup finds no matching entry.
                return ResourceManager.GetString("FinishedSurfaceReportCmdUI_CuttingTypeName", resourceCulture);
            }
        }
        
        /// <summary>
        /// Every property with the DefaultStandardSettingName prefix, down to the
        /// RoadSubgradeFillingSlope one, is a separate lookup. A caller that reads several of them
        /// pays one GetString call per read.
        /// </summary>
        public static string FinishedSurfaceReportCmdUI_DefaultStandardSettingNameDredging {
            get {
                // Passing resourceCulture instead of choosing a culture here lets one shared
                // setting steer every property in this class at once.
                return ResourceManager.GetString("FinishedSurfaceReportCmdUI_DefaultStandardSettingNameDredging", resourceCulture);
            }
        }
        
        public static string FinishedSurfaceReportCmdUI_DefaultStandardSettingNameRiverCuttingFlat {
            get {
                return ResourceManager.GetString("FinishedSurfaceReportCmdUI_DefaultStandardSettingNameRiverCuttingFlat", resourceCulture);
            }
        }
        
        public static string FinishedSurfaceReportCmdUI_DefaultStandardSettingNameRiverCuttingSlope {
            get {
                return ResourceManager.GetString("FinishedSurfaceReportCmdUI_DefaultStandardSettingNameRiverCuttingSlope", resourceCulture);
            }
        }
        
        public static string FinishedSurfaceReportCmdUI_DefaultStandardSettingNameRiverFillingCrown {
            get {
                return ResourceManager.GetString("FinishedSurfaceReportCmdUI_DefaultStandardSettingNameRiverFillingCrown", resourceCulture);
            }
        }
        
        /// <summary>
        /// The numeric suffixes make Slope1 and Slope2 two distinct keys. Each is fetched on its
        /// own, and the two entries can hold different text.
        /// </summary>
        public static string FinishedSurfaceReportCmdUI_DefaultStandardSettingNameRiverFillingSlope1 {
            get {
                return ResourceManager.GetString("FinishedSurfaceReportCmdUI_DefaultStandardSettingNameRiverFillingSlope1", resourceCulture);
            }
        }
        
        public static string FinishedSurfaceReportCmdUI_DefaultStandardSettingNameRiverFillingSlope2 {
            get {
                return ResourceManager.GetString("FinishedSurfaceReportCmdUI_DefaultStandardSettingNameRiverFillingSlope2", resourceCulture);
            }
        }
        
        /// <summary>
        /// The Road entries follow the same pattern as the River ones above. Renaming a property
        /// without also changing its literal keeps the lookup working, but it breaks the match
        /// between the name and the key that the rest of this class keeps.
        /// </summary>
        public static string FinishedSurfaceReportCmdUI_DefaultStandardSettingNameRoadCuttingFlat {
            get {
                return ResourceManager.GetString("FinishedSurfaceReportCmdUI_DefaultStandardSettingNameRoadCuttingFlat", resourceCulture);
            }
        }
        
        public static string FinishedSurfaceReportCmdUI_DefaultStandardSettingNameRoadCuttingSlope {
            get {
                return ResourceManager.GetString("FinishedSurfaceReportCmdUI_DefaultStandardSettingNameRoadCuttingSlope", resourceCulture);
            }
        }
        
        public static string FinishedSurfaceReportCmdUI_DefaultStandardSettingNameRoadSubbaseFillingCrown {
            get {
                return ResourceManager.GetString("FinishedSurfaceReportCmdUI_DefaultStandardSettingNameRoadSubbaseFillingCrown", resourceCulture);
            }
        }
        
        public static string FinishedSurfaceReportCmdUI_DefaultStandardSettingNameRoadSubbaseFillingSlope {
            get {
                return ResourceManager.GetString("FinishedSurfaceReportCmdUI_DefaultStandardSettingNameRoadSubbaseFillingSlope", resourceCulture);
            }
        }
        
        public static string FinishedSurfaceReportCmdUI_DefaultStandardSettingNameRoadSubgradeFillingCrown {
            get {
                return ResourceManager.GetString("FinishedSurfaceReportCmdUI_DefaultStandardSettingNameRoadSubgradeFillingCrown", resourceCulture);
            }
        }
        
        public static string FinishedSurfaceReportCmdUI_DefaultStandardSettingNameRoadSubgradeFillingSlope {
            get {
                return ResourceManager.GetString("FinishedSurfaceReportCmdUI_DefaultStandardSettingNameRoadSubgradeFillingSlope", resourceCulture);
            }
        }
        
        /// <summary>
        /// The four DefaultStandardSettingTitle properties, Crown, Dredging, Flat and Slope, are
        /// looked up exactly like the names above. They differ only in their key prefix.
        /// </summary>
        public static string FinishedSurfaceReportCmdUI_DefaultStandardSettingTitleCrown {
            get {
                return ResourceManager.GetString("FinishedSurfaceReportCmdUI_DefaultStandardSettingTitleCrown", resourceCulture);
            }
        }
        
        public static string FinishedSurfaceReportCmdUI_DefaultStandardSettingTitleDredging {
            get {
                return ResourceManager.GetString("FinishedSurfaceReportCmdUI_DefaultStandardSettingTitleDredging", resourceCulture);
            }
        }
        
        public static string FinishedSurfaceReportCmdUI_DefaultStandardSettingTitleFlat {
            get {
                return ResourceManager.GetString("FinishedSurfaceReportCmdUI_DefaultStandardSettingTitleFlat", resourceCulture);
            }
        }
        
        public static string FinishedSurfaceReportCmdUI_DefaultStandardSettingTitleSlope {
            get {
                return ResourceManager.GetString("FinishedSurfaceReportCmdUI_DefaultStandardSettingTitleSlope", resourceCulture);
            }
        }
        
        /// <summary>
        /// Deflt is spelled here just as it is in the key, and the resource entry must use that
        /// same spelling. Writing it as Default in only one of the two places would make the lookup
        /// miss.
        /// </summary>
        public static string FinishedSurfaceReportCmdUI_DefltEarthworkNameDredgerDriver {
            get {
                return ResourceManager.GetString("FinishedSurfaceReportCmdUI_DefltEarthworkNameDredgerDriver", resourceCulture);
            }
        }
        
        public static string FinishedSurfaceReportCmdUI_DefltEarthworkTypeBackhoeDredger {
            get {
                return ResourceManager.GetString("FinishedSurfaceReportCmdUI_DefltEarthworkTypeBackhoeDredger", resourceCulture);
            }
        }
        
        public static string FinishedSurfaceReportCmdUI_DefltEarthworkWorktypeDredging {
            get {
                return ResourceManager.GetString("FinishedSurfaceReportCmdUI_DefltEarthworkWorktypeDredging", resourceCulture);
            }
        }
        
        /// <summary>
        /// The getter does no formatting and no substitution. Whatever text the entry holds is
        /// returned unchanged, so any composition with runtime values is up to the caller.
        /// </summary>
        public static string FinishedSurfaceReportCmdUI_DetectSettingIsDiffers {
            get {
                return ResourceManager.GetString("FinishedSurfaceReportCmdUI_DetectSettingIsDiffers", resourceCulture);
            }
        }
        
        public static string FinishedSurfaceReportCmdUI_EditStandardName {
            get {
                return ResourceManager.GetString("FinishedSurfaceReportCmdUI_EditStandardName", resourceCulture);
            }
        }
        
        /// <summary>
        /// The Error_ properties, through SelectOutputBoundary, only fetch message text and raise
        /// nothing themselves. Detecting the condition and showing the message both happen at the
        /// call site.
        /// </summary>
        public static string FinishedSurfaceReportCmdUI_Error_BoundaryNotSelected {
            get {
                return ResourceManager.GetString("FinishedSurfaceReportCmdUI_Error_BoundaryNotSelected", resourceCulture);
            }
        }
        
        public static string FinishedSurfaceReportCmdUI_Error_EmptyDataList {
            get {
                return ResourceManager.GetString("FinishedSurfaceReportCmdUI_Error_EmptyDataList", resourceCulture);
            }
        }
        
        /// <summary>
        /// EmptySurfaceDefined and NoSurfaceDefined are separate keys with separate entries.
        /// Reading one never falls back to the other.
        /// </summary>
        public static string FinishedSurfaceReportCmdUI_Error_EmptySurfaceDefined {
            get {
                return ResourceManager.GetString("FinishedSurfaceReportCmdUI_Error_EmptySurfaceDefined", resourceCulture);
            }
        }
        
        public static string FinishedSurfaceReportCmdUI_Error_InvalidStation {
            get {
                return ResourceManager.GetString("FinishedSurfaceReportCmdUI_Error_InvalidStation", resourceCulture);
            }
        }
        
        public static string FinishedSurfaceReportCmdUI_Error_NoAlignmentSelected {
            get {
                return ResourceManager.GetString("FinishedSurfaceReportCmdUI_Error_NoAlignmentSelected", resourceCulture);
            }
        }
        
        public static string FinishedSurfaceReportCmdUI_Error_NoBoundaryDetected {
            get {
                return ResourceManager.GetString("FinishedSurfaceReportCmdUI_Error_NoBoundaryDetected", resourceCulture);
            }
        }
        
        /// <summary>
        /// NoBoundaryDetected and NoBoundaryEntered differ only in their last word. The exact key
        /// decides which entry is returned, so the two must not be swapped at call sites.
        /// </summary>
        public static string FinishedSurfaceReportCmdUI_Error_NoBoundaryEntered {
            get {
                return ResourceManager.GetString("FinishedSurfaceReportCmdUI_Error_NoBoundaryEntered", resourceCulture);
            }
        }
        
        public static string FinishedSurfaceReportCmdUI_Error_NoEntitySelected {
            get {
                return ResourceManager.GetString("FinishedSurfaceReportCmdUI_Error_NoEntitySelected", resourceCulture);
            }
        }
        
        public static string FinishedSurfaceReportCmdUI_Error_NoSurfaceDefined {
            get {
                return ResourceManager.GetString("FinishedSurfaceReportCmdUI_Error_NoSurfaceDefined", resourceCulture);
            }
        }
        
        /// <summary>
        /// Like every getter here, this reads the culture-specific entry each time it is called, so
        /// the text can change between two reads if resourceCulture changes in between.
        /// </summary>
        public static string FinishedSurfaceReportCmdUI_Error_SameSurfaceDefined {
            get {
                return ResourceManager.GetString("FinishedSurfaceReportCmdUI_Error_SameSurfaceDefined", resourceCulture);
            }
        }
        
        public static string FinishedSurfaceReportCmdUI_Error_SelectOutputBoundary {
            get {
                return ResourceManager.GetString("FinishedSurfaceReportCmdUI_Error_SelectOutputBoundary", resourceCulture);
            }
        }
        
        /// <summary>
        /// FillingTypeName is looked up the same way as CuttingTypeName at the top of the class.
        /// The two keys are independent and each can be localized separately.
        /// </summary>
        public static string FinishedSurfaceReportCmdUI_FillingTypeName {
            get {
                return ResourceManager.GetString("FinishedSurfaceReportCmdUI_FillingTypeName", resourceCulture);
            }
        }
    }
}
