#pragma warning disable 1591

namespace GARTEBEX.UI.Commands {
    
    
    public partial class StrongTypedStringTable {

		/// <summary>
		/// Callers read this like a constant, but it is recomputed on each access, so a change to
		/// resourceCulture shows up on the next read without any reset.
		/// </summary>
		public static string CreateLinestringFromPointCloudCmd_ButtonCaptionNew {
            get {
                // ResourceManager.GetString returns null rather than throwing when the named entry
                // is missing from the requested culture and its fallback cultures. It throws
                // MissingManifestResourceException only when no usable resource set can be found
                // at all, so callers should be ready for null.
                return ResourceManager.GetString(d.daw("", 58752), resourceCulture);
            }
        }
        
        public static string CreateLinestringFromPointCloudCmd_ButtonCaptionSelect {
            get {
                // The number passed to d.daw is the only thing that ties this property to its
                // resource entry, so changing it makes the getter read a different entry or none.
                return ResourceManager.GetString(d.daw("", 58308), resourceCulture);
            }
        }
        
        public static string CreateLinestringFromPointCloudCmd_Caption {
            get {
                // If resourceCulture is null, ResourceManager uses the calling thread's
                // CurrentUICulture, so the same property can yield different text on different
                // threads.
                return ResourceManager.GetString(d.daw("", 60645), resourceCulture);
            }
        }
        
        public static string CreateLinestringFromPointCloudCmd_ClassificationRecommended_Caption {
            get {
                return ResourceManager.GetString(d.daw("", 61036), resourceCulture);
            }
        }
        
        public static string CreateLinestringFromPointCloudCmd_CommandName {
            get {
                // The property name and the looked-up entry are linked only by the number in this
                // call, not by the name, so renaming the property leaves the text it returns
                // unchanged.
                return ResourceManager.GetString(d.daw("", 62236), resourceCulture);
            }
        }
        
        public static string CreateLinestringFromPointCloudCmd_ConfrimCloseCommand {
            get {
                return ResourceManager.GetString(d.daw("", 57683), resourceCulture);
            }
        }
        
        /// <summary>
        /// The Error_ properties only supply message text; nothing in this class checks conditions
        /// or raises errors, so the calling command decides when each message is shown.
        /// </summary>
        public static string CreateLinestringFromPointCloudCmd_Error_CannotFindPointCloud {
            get {
                return ResourceManager.GetString(d.daw("", 62441), resourceCulture);
            }
        }
        
        public static string CreateLinestringFromPointCloudCmd_Error_GroupHasNoLayer {
            get {
                return ResourceManager.GetString(d.daw("", 62363), resourceCulture);
            }
        }
        
        public static string CreateLinestringFromPointCloudCmd_Error_InvalidDistance {
            get {
                return ResourceManager.GetString(d.daw("", 62937), resourceCulture);
            }
        }
        
        public static string CreateLinestringFromPointCloudCmd_Error_InvalidExtractionMode {
            get {
                return ResourceManager.GetString(d.daw("", 62718), resourceCulture);
            }
        }
        
        public static string CreateLinestringFromPointCloudCmd_Error_InvalidLayer {
            get {
                return ResourceManager.GetString(d.daw("", 63395), resourceCulture);
            }
        }
        
        public static string CreateLinestringFromPointCloudCmd_Error_InvalidLinearTolerance {
            get {
                return ResourceManager.GetString(d.daw("", 61380), resourceCulture);
            }
        }
        
        public static string CreateLinestringFromPointCloudCmd_Error_InvalidMaxDistance {
            get {
                return ResourceManager.GetString(d.daw("", 58527), resourceCulture);
            }
        }
        
        public static string CreateLinestringFromPointCloudCmd_Error_InvalidPoint {
            get {
                // Returns a string from the same lookup path as every other property here; any
                // validation of the point itself happens in the caller, not in this getter.
                return ResourceManager.GetString(d.daw("", 61912), resourceCulture);
            }
        }
        
        public static string CreateLinestringFromPointCloudCmd_Error_NoFeaturePointFound {
            get {
                return ResourceManager.GetString(d.daw("", 58574), resourceCulture);
            }
        }
        
        public static string CreateLinestringFromPointCloudCmd_Error_NoPointCloudFound {
            get {
                return ResourceManager.GetString(d.daw("", 62825), resourceCulture);
            }
        }
        
        public static string CreateLinestringFromPointCloudCmd_Error_SelectOtherMode {
            get {
                return ResourceManager.GetString(d.daw("", 57693), resourceCulture);
            }
        }
        
        public static string CreateLinestringFromPointCloudCmd_Error_ShouldAddSnapPoint {
            get {
                return ResourceManager.GetString(d.daw("", 61165), resourceCulture);
            }
        }
        
        /// <summary>
        /// This is the first of the four MethodName_ properties in this file; each is an
        /// independent lookup with its own number, and nothing here links them to one another.
        /// </summary>
        public static string CreateLinestringFromPointCloudCmd_MethodName_Color {
            get {
                return ResourceManager.GetString(d.daw("", 62444), resourceCulture);
            }
        }
        
        public static string CreateLinestringFromPointCloudCmd_MethodName_CrossSectionFeature {
            get {
                return ResourceManager.GetString(d.daw("", 58710), resourceCulture);
            }
        }
        
        public static string CreateLinestringFromPointCloudCmd_MethodName_Luminace {
            get {
                return ResourceManager.GetString(d.daw("", 62237), resourceCulture);
            }
        }
        
        public static string CreateLinestringFromPointCloudCmd_MethodName_PickPoint {
            get {
                return ResourceManager.GetString(d.daw("", 61735), resourceCulture);
            }
        }
        
        /// <summary>
        /// This is the first of the four PointCloudPickMode_ properties; no code in this class maps
        /// a pick-mode value to one of them, so that selection belongs to the caller.
        /// </summary>
        public static string CreateLinestringFromPointCloudCmd_PointCloudPickMode_Closest {
            get {
                return ResourceManager.GetString(d.daw("", 57827), resourceCulture);
            }
        }
        
        public static string CreateLinestringFromPointCloudCmd_PointCloudPickMode_Highest {
            get {
                return ResourceManager.GetString(d.daw("", 57667), resourceCulture);
            }
        }
        
        public static string CreateLinestringFromPointCloudCmd_PointCloudPickMode_Lowest {
            get {
                return ResourceManager.GetString(d.daw("", 62517), resourceCulture);
            }
        }
        
        public static string CreateLinestringFromPointCloudCmd_PointCloudPickMode_Unknown {
            get {
                return ResourceManager.GetString(d.daw("", 57405), resourceCulture);
            }
        }
        
        public static string CreateLinestringFromPointCloudCmd_Progress_ExtractingFeaturePoint {
            get {
                // Progress text is fetched anew on each read, so reading it inside a loop repeats
                // the resource lookup every time.
                return ResourceManager.GetString(d.daw("", 63710), resourceCulture);
            }
        }
        
        public static string CreateLinestringFromPointCloudCmd_RecommendToAddSnapPoint {
            get {
                return ResourceManager.GetString(d.daw("", 58688), resourceCulture);
            }
        }
        
        public static string CreateLinestringFromPointCloudCmd_RecommendToAddSnapPoint_Caption {
            get {
                return ResourceManager.GetString(d.daw("", 60912), resourceCulture);
            }
        }
        
        public static string CreateLinestringFromPointCloudCmd_RecommendToClassifyPointCloud {
            get {
                return ResourceManager.GetString(d.daw("", 58488), resourceCulture);
            }
        }
        
        /// <summary>
        /// The CreatePointCloudSectionLines properties use a different name prefix, but they sit in
        /// the same partial class and share its ResourceManager and resourceCulture.
        /// </summary>
        public static string CreatePointCloudSectionLines_Caption {
            get {
                return ResourceManager.GetString(d.daw("", 57815), resourceCulture);
            }
        }
        
        public static string CreatePointCloudSectionLines_CommandName {
            get {
                return ResourceManager.GetString(d.daw("", 62565), resourceCulture);
            }
        }
        
        public static string CreatePointCloudSectionLines_ProcessingLinePrefix {
            get {
                return ResourceManager.GetString(d.daw("", 61834), resourceCulture);
            }
        }
        
        public static string CreatePointCloudSectionLines_ReferencedLinesNotSelected {
            get {
                return ResourceManager.GetString(d.daw("", 63057), resourceCulture);
            }
        }
        
        public static string CreatePointCloudSectionLines_ResultMessage {
            get {
                // This getter only returns the stored text; it does not format it, so any values
                // the caller wants to show must be inserted by the caller.
                return ResourceManager.GetString(d.daw("", 61932), resourceCulture);
            }
        }
        
        public static string CreatePointCloudSectionLines_SearchWidthMustBeGreatherThanZero {
            get {
                return ResourceManager.GetString(d.daw("", 58422), resourceCulture);
            }
        }
        
        public static string CreatePointCloudSectionLines_SelectingPointCloudPoints {
            get {
                // Like every getter here, this ends the lookup path by returning the localized
                // string, or null when the entry is absent.
                return ResourceManager.GetString(d.daw("", 62905), resourceCulture);
            }
        }
    }
}
#pragma warning restore 1591
