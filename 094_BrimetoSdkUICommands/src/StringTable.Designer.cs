namespace Brimeto.Sdk.UI.Commands {
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "17.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    internal partial class StringTable {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal StringTable() {
        }
        
        /// <summary>
        ///   Returns the cached ResourceManager instance used by this class.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if ((resourceMan == null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager(
                        "Brimeto.Sdk.UI.Commands.StringTable", typeof(StringTable).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   Overrides the current thread's CurrentUICulture property for all resource lookups using this strongly typed
        ///   resource class.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }

        internal static string AvailableCommands {
            get {
                return ResourceManager.GetString("AvailableCommands", resourceCulture);
            }
        }
        
        internal static string BreakLine_Execute_ObjectsAreBroken {
            get {
                return ResourceManager.GetString("BreakLine_Execute_ObjectsAreBroken", resourceCulture);
            }
        }
        
        internal static string BreakLine_Execute_Project_required_to_break_line {
            get {
                return ResourceManager.GetString("BreakLine_Execute_Project_required_to_break_line", resourceCulture);
            }
        }
        
        internal static string Chamfer_Execute_Project_required_to_chamfer {
            get {
                return ResourceManager.GetString("Chamfer_Execute_Project_required_to_chamfer", resourceCulture);
            }
        }
        
        internal static string ClipLines_Execute_Project_required_to_clip_lines {
            get {
                return ResourceManager.GetString("ClipLines_Execute_Project_required_to_clip_lines", resourceCulture);
            }
        }
        
        internal static string CommandKey {
            get {
                return ResourceManager.GetString("CommandKey", resourceCulture);
            }
        }
        
        internal static string CommandLine_BreakLine_Caption {
            get {
                return ResourceManager.GetString("CommandLine_BreakLine_Caption", resourceCulture);
            }
        }
        
        internal static string CommandLine_BreakLine_CommandName {
            get {
                return ResourceManager.GetString("CommandLine_BreakLine_CommandName", resourceCulture);
            }
        }
        
        internal static string CommandLine_BreakLine_Error_CannotBroken {
            get {
                return ResourceManager.GetString("CommandLine_BreakLine_Error_CannotBroken", resourceCulture);
            }
        }
        
        internal static string CommandLine_BreakLine_Error_InvalidBrokenLocation {
            get {
                return ResourceManager.GetString("CommandLine_BreakLine_Error_InvalidBrokenLocation", resourceCulture);
            }
        }
        
        internal static string CommandLine_BreakLine_Prompt_InputDistance {
            get {
                return ResourceManager.GetString("CommandLine_BreakLine_Prompt_InputDistance", resourceCulture);
            }
        }
        
        internal static string CommandLine_BreakLine_Prompt_SelectLine {
            get {
                return ResourceManager.GetString("CommandLine_BreakLine_Prompt_SelectLine", resourceCulture);
            }
        }
        
        internal static string CommandLine_Chamfer_Caption {
            get {
                return ResourceManager.GetString("CommandLine_Chamfer_Caption", resourceCulture);
            }
        }
        
        internal static string CommandLine_Chamfer_CommandName {
            get {
                return ResourceManager.GetString("CommandLine_Chamfer_CommandName", resourceCulture);
            }
        }
        
        internal static string CommandLine_ClipLines_Caption {
            get {
                return ResourceManager.GetString("CommandLine_ClipLines_Caption", resourceCulture);
            }
        }
        
        internal static string CommandLine_ClipLines_CommandName {
            get {
                return ResourceManager.GetString("CommandLine_ClipLines_CommandName", resourceCulture);
            }
        }
        
        internal static string CommandLine_ClipLines_Error_UcsNotSupported {
            get {
                return ResourceManager.GetString("CommandLine_ClipLines_Error_UcsNotSupported", resourceCulture);
            }
        }
        
        internal static string CommandLine_ClipLines_KeywordCaption_Method_Break {
            get {
                return ResourceManager.GetString("CommandLine_ClipLines_KeywordCaption_Method_Break", resourceCulture);
            }
        }
        
        internal static string CommandLine_ClipLines_KeywordCaption_Method_RemoveInside {
            get {
                return ResourceManager.GetString("CommandLine_ClipLines_KeywordCaption_Method_RemoveInside", resourceCulture);
            }
        }
        
        internal static string CommandLine_ClipLines_KeywordCaption_Method_RemoveOutside {
            get {
                return ResourceManager.GetString("CommandLine_ClipLines_KeywordCaption_Method_RemoveOutside", resourceCulture);
            }
        }
        
        internal static string CommandLine_ClipLines_KeywordGourpCaption_Method {
            get {
                return ResourceManager.GetString("CommandLine_ClipLines_KeywordGourpCaption_Method", resourceCulture);
            }
        }
        
        internal static string CommandLine_ClipLines_Prompt_SelectBoundingLine {
            get {
                return ResourceManager.GetString("CommandLine_ClipLines_Prompt_SelectBoundingLine", resourceCulture);
            }
        }
        
        internal static string CommandLine_ClipLines_Prompt_SelectCrossingLine {
            get {
                return ResourceManager.GetString("CommandLine_ClipLines_Prompt_SelectCrossingLine", resourceCulture);
            }
        }
        
        internal static string CommandLine_ClipLines_Prompt_SelectLineToBreak {
            get {
                return ResourceManager.GetString("CommandLine_ClipLines_Prompt_SelectLineToBreak", resourceCulture);
            }
        }
        
        internal static string CommandLine_ClipLines_Prompt_SelectLineToClip {
            get {
                return ResourceManager.GetString("CommandLine_ClipLines_Prompt_SelectLineToClip", resourceCulture);
            }
        }
        
        internal static string CommandLine_ClipLines_Result_BrokenCount {
            get {
                return ResourceManager.GetString("CommandLine_ClipLines_Result_BrokenCount", resourceCulture);
            }
        }
        
        internal static string CommandLine_ClipLines_Result_DeletedLineCount {
            get {
                return ResourceManager.GetString("CommandLine_ClipLines_Result_DeletedLineCount", resourceCulture);
            }
        }
        
        internal static string CommandLine_ClipLines_Result_InvalidBoundaryCount {
            get {
                return ResourceManager.GetString("CommandLine_ClipLines_Result_InvalidBoundaryCount", resourceCulture);
            }
        }
        
        internal static string CommandLine_ClipLines_Result_SelectedLineCount {
            get {
                return ResourceManager.GetString("CommandLine_ClipLines_Result_SelectedLineCount", resourceCulture);
            }
        }
        
        internal static string CommandLine_Common_Error_CannotDetermineTargetLineSegment {
            get {
                return ResourceManager.GetString("CommandLine_Common_Error_CannotDetermineTargetLineSegment", resourceCulture);
            }
        }
        
        internal static string CommandLine_Common_Error_EntityNotLinestring {
            get {
                return ResourceManager.GetString("CommandLine_Common_Error_EntityNotLinestring", resourceCulture);
            }
        }
        
        internal static string CommandLine_Common_Error_InvalidInput {
            get {
                return ResourceManager.GetString("CommandLine_Common_Error_InvalidInput", resourceCulture);
            }
        }
        
        internal static string CommandLine_Common_Error_InvalidKeyword {
            get {
                return ResourceManager.GetString("CommandLine_Common_Error_InvalidKeyword", resourceCulture);
            }
        }
        
        internal static string CommandLine_Common_Error_InvalidPoint {
            get {
                return ResourceManager.GetString("CommandLine_Common_Error_InvalidPoint", resourceCulture);
            }
        }
        
        internal static string CommandLine_Common_Error_LinesInDifferentUCS {
            get {
                return ResourceManager.GetString("CommandLine_Common_Error_LinesInDifferentUCS", resourceCulture);
            }
        }
        
        internal static string CommandLine_Common_Error_LinestringTooShort {
            get {
                return ResourceManager.GetString("CommandLine_Common_Error_LinestringTooShort", resourceCulture);
            }
        }
        
        internal static string CommandLine_Common_Error_NoSelection {
            get {
                return ResourceManager.GetString("CommandLine_Common_Error_NoSelection", resourceCulture);
            }
        }
        
        internal static string CommandLine_Common_Error_SameAsLastPoint {
            get {
                return ResourceManager.GetString("CommandLine_Common_Error_SameAsLastPoint", resourceCulture);
            }
        }
        
        internal static string CommandLine_Common_Error_TargetLineDoesNotSupportTrim {
            get {
                return ResourceManager.GetString("CommandLine_Common_Error_TargetLineDoesNotSupportTrim", resourceCulture);
            }
        }
        
        internal static string CommandLine_Common_Error_TypeOfSelectedLineSegmentIsBad {
            get {
                return ResourceManager.GetString("CommandLine_Common_Error_TypeOfSelectedLineSegmentIsBad", resourceCulture);
            }
        }
        
        internal static string CommandLine_Common_KeywordCaption_UndefinedElevation {
            get {
                return ResourceManager.GetString("CommandLine_Common_KeywordCaption_UndefinedElevation", resourceCulture);
            }
        }
        
        internal static string CommandLine_Common_Message_NotifyElevation {
            get {
                return ResourceManager.GetString("CommandLine_Common_Message_NotifyElevation", resourceCulture);
            }
        }
        
        internal static string CommandLine_Common_Message_NotifyMinMaxElevations {
            get {
                return ResourceManager.GetString("CommandLine_Common_Message_NotifyMinMaxElevations", resourceCulture);
            }
        }
        
        internal static string CommandLine_Common_Prompt_ArcSide {
            get {
                return ResourceManager.GetString("CommandLine_Common_Prompt_ArcSide", resourceCulture);
            }
        }
    }
}
