/*
 * Serves the user-facing texts of the closed-linestring, corridor-template and point-cloud
 * linestring commands as static read-only properties. Each property looks up one string in the
 * class's ResourceManager for resourceCulture. The resource key is never written out: each getter
 * builds it by calling d.daw with an empty string and its own integer, so the pairing of key to
 * property lives only in those integers. No value is cached, so every read repeats the lookup, and
 * a change to resourceCulture shows on the next access. When the resource set has no entry for a
 * key, GetString returns null rather than a text.
 */
namespace GARTEBEX.UI.Commands
{
    public partial class StrongTypedStringTable {

        /// <summary>
        /// The properties below all follow this shape. To add one, copy a getter and give it the
        /// integer for the new key. Two properties sharing an integer would return the same text.
        /// </summary>
        public static string CreateClosedLinestringsFromLines_CommandName {
            get {
                // When resourceCulture is null, GetString uses the current thread's UI culture.
                // When a localized entry is missing, it walks the culture's parent chain toward
                // the neutral resources.
                return ResourceManager.GetString(d.daw("", 62495), resourceCulture);
            }
        }
        
        /// <summary>
        /// Like every property here, this one performs a fresh lookup on each read. A caller
        /// reading it inside a loop repeats the ResourceManager call every time.
        /// </summary>
        public static string CreateClosedLinestringsFromLines_ComputingPartitions {
            get {
                return ResourceManager.GetString(d.daw("", 57778), resourceCulture);
            }
        }
        
        /// <summary>
        /// This property and the next one read distinct keys, so changing the resource text of one
        /// leaves the other untouched.
        /// </summary>
        public static string CreateClosedLinestringsFromLines_ConfirmLostPartitionsByClose {
            get {
                return ResourceManager.GetString(d.daw("", 62141), resourceCulture);
            }
        }
        
        public static string CreateClosedLinestringsFromLines_ConfirmLostPartitionsByPreview {
            get {
                return ResourceManager.GetString(d.daw("", 58433), resourceCulture);
            }
        }
        
        public static string CreateClosedLinestringsFromLines_ConfirmSelectUnusedTexts {
            get {
                return ResourceManager.GetString(d.daw("", 61434), resourceCulture);
            }
        }
        
        public static string CreateClosedLinestringsFromLines_CreatingLinestrings {
            get {
                return ResourceManager.GetString(d.daw("", 57868), resourceCulture);
            }
        }
        
        public static string CreateClosedLinestringsFromLines_EntitiesNotSelected {
            get {
                return ResourceManager.GetString(d.daw("", 59163), resourceCulture);
            }
        }
        
        /// <summary>
        /// Validation texts for the gap and minimum-area inputs are looked up the same way. The
        /// message returned depends on resourceCulture at the moment the property is read, not when
        /// the command started.
        /// </summary>
        public static string CreateClosedLinestringsFromLines_GapMustBeEqualOrGreaterThanZero {
            get {
                return ResourceManager.GetString(d.daw("", 60552), resourceCulture);
            }
        }
        
        public static string CreateClosedLinestringsFromLines_MinimumAreaMustBeEqualOrGreaterThanZero {
            get {
                return ResourceManager.GetString(d.daw("", 60084), resourceCulture);
            }
        }
        
        public static string CreateClosedLinestringsFromLines_SettingNames {
            get {
                return ResourceManager.GetString(d.daw("", 61446), resourceCulture);
            }
        }
        
        public static string CreateClosedLinestringsFromLines_ThereIsNoCheckedPartitions {
            get {
                return ResourceManager.GetString(d.daw("", 63514), resourceCulture);
            }
        }
        
        /// <summary>
        /// The corridor-template properties start here. Their integers do not rise with the
        /// property names, so a property's position says nothing about its key.
        /// </summary>
        public static string CreateCorridorTemplatefromCADSheets_ActiveViewIsNotSheetView {
            get {
                return ResourceManager.GetString(d.daw("", 60299), resourceCulture);
            }
        }
        
        public static string CreateCorridorTemplatefromCADSheets_Caption {
            get {
                return ResourceManager.GetString(d.daw("", 62007), resourceCulture);
            }
        }
        
        /// <summary>
        /// Renaming any of these properties breaks its callers at compile time. Changing its
        /// integer instead compiles cleanly but silently changes the text those callers receive.
        /// </summary>
        public static string CreateCorridorTemplatefromCADSheets_CofirmMirroringOverwrite {
            get {
                return ResourceManager.GetString(d.daw("", 59783), resourceCulture);
            }
        }
        
        public static string CreateCorridorTemplatefromCADSheets_CommandName {
            get {
                return ResourceManager.GetString(d.daw("", 62378), resourceCulture);
            }
        }
        
        public static string CreateCorridorTemplatefromCADSheets_EnterCenterCoordinate {
            get {
                return ResourceManager.GetString(d.daw("", 61268), resourceCulture);
            }
        }
        
        public static string CreateCorridorTemplatefromCADSheets_EnterStation {
            get {
                return ResourceManager.GetString(d.daw("", 62841), resourceCulture);
            }
        }
        
        public static string CreateCorridorTemplatefromCADSheets_InvalidObjectSelected {
            get {
                return ResourceManager.GetString(d.daw("", 61633), resourceCulture);
            }
        }
        
        public static string CreateCorridorTemplatefromCADSheets_InvalidView {
            get {
                return ResourceManager.GetString(d.daw("", 58024), resourceCulture);
            }
        }
        
        public static string CreateCorridorTemplatefromCADSheets_NewMaterial {
            get {
                return ResourceManager.GetString(d.daw("", 57855), resourceCulture);
            }
        }
        
        public static string CreateCorridorTemplatefromCADSheets_PointsAreIntersecting {
            get {
                return ResourceManager.GetString(d.daw("", 59581), resourceCulture);
            }
        }
        
        public static string CreateCorridorTemplatefromCADSheets_SameMaterialLayerExist {
            get {
                return ResourceManager.GetString(d.daw("", 63105), resourceCulture);
            }
        }
        
        public static string CreateCorridorTemplatefromCADSheets_SearchObjectNothing {
            get {
                return ResourceManager.GetString(d.daw("", 61996), resourceCulture);
            }
        }
        
        public static string CreateCorridorTemplatefromCADSheets_SelectCorridor {
            get {
                return ResourceManager.GetString(d.daw("", 57476), resourceCulture);
            }
        }
        
        public static string CreateCorridorTemplatefromCADSheets_SelectMaterialLayer {
            get {
                return ResourceManager.GetString(d.daw("", 62125), resourceCulture);
            }
        }
        
        public static string CreateCorridorTemplatefromCADSheets_SetOriginalSurface {
            get {
                return ResourceManager.GetString(d.daw("", 61465), resourceCulture);
            }
        }
        
        public static string CreateCorridorTemplatefromCADSheets_SheetViewNotTransformed {
            get {
                return ResourceManager.GetString(d.daw("", 59998), resourceCulture);
            }
        }
        
        /// <summary>
        /// Each getter only returns text. The station range these messages report on is not checked
        /// here.
        /// </summary>
        public static string CreateCorridorTemplatefromCADSheets_StationIsBig {
            get {
                return ResourceManager.GetString(d.daw("", 62695), resourceCulture);
            }
        }
        
        public static string CreateCorridorTemplatefromCADSheets_StationIsSmall {
            get {
                return ResourceManager.GetString(d.daw("", 60046), resourceCulture);
            }
        }
        
        public static string CreateCorridorTemplatefromCADSheets_StationNoCrossSection {
            get {
                return ResourceManager.GetString(d.daw("", 62815), resourceCulture);
            }
        }
        
        public static string CreateCorridorTemplatefromCADSheets_StrangeSideSlopeExist {
            get {
                return ResourceManager.GetString(d.daw("", 63442), resourceCulture);
            }
        }
        
        public static string CreateCorridorTemplatefromCADSheets_TemplateExisting {
            get {
                return ResourceManager.GetString(d.daw("", 63242), resourceCulture);
            }
        }
        
        /// <summary>
        /// The last four properties supply button captions for the point-cloud linestring command.
        /// Because a fresh lookup happens on each read, a caption assigned once keeps the text of
        /// the culture active at that moment.
        /// </summary>
        public static string CreateLinestringFromPointCloudCmd_ButtonCaptionAdd {
            get {
                return ResourceManager.GetString(d.daw("", 62786), resourceCulture);
            }
        }
        
        public static string CreateLinestringFromPointCloudCmd_ButtonCaptionDelete {
            get {
                return ResourceManager.GetString(d.daw("", 59729), resourceCulture);
            }
        }
        
        public static string CreateLinestringFromPointCloudCmd_ButtonCaptionEdit {
            get {
                return ResourceManager.GetString(d.daw("", 59375), resourceCulture);
            }
        }
        
        public static string CreateLinestringFromPointCloudCmd_ButtonCaptionInsert {
            get {
                return ResourceManager.GetString(d.daw("", 59657), resourceCulture);
            }
        }
    }
}
