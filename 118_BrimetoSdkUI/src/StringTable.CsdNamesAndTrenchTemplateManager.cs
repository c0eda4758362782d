/*
 * Exposes localized strings as static read-only properties: each getter passes a fixed resource
 * key and the shared resourceCulture to ResourceManager.GetString and returns the result
 * unchanged. The keys fall into three groups by prefix:
 * Brimeto_Sdk_UI_CSDSystemAndZoneProperties_, TrimLine_ and TTM_. The properties keep no state of
 * their own; ResourceManager and resourceCulture are their only shared inputs, so each read
 * reflects those two values at that moment. Properties can be read in any order and any number of
 * times, and no property depends on another.
 */
namespace Brimeto.Sdk.UI {
    internal partial class StringTable {
        
        /// <summary>
        /// In this property the key string matches the property name character for character. If
        /// one is renamed, the other must be renamed with it.
        /// </summary>
        internal static string Brimeto_Sdk_UI_CSDSystemAndZoneProperties_CoordinateSystemName_Name {
            get {
                // No value is cached here, so every read repeats the lookup. Changing
                // resourceCulture between two reads can therefore give two different texts for the
                // same property.
                return ResourceManager.GetString("Brimeto_Sdk_UI_CSDSystemAndZoneProperties_CoordinateSystemName_Name", resourceCulture);
            }
        }
        
        internal static string Brimeto_Sdk_UI_CSDSystemAndZoneProperties_DatumNameAndMethod_Name {
            get {
                return ResourceManager.GetString("Brimeto_Sdk_UI_CSDSystemAndZoneProperties_DatumNameAndMethod_Name", resourceCulture);
            }
        }
        
        /// <summary>
        /// The geoid name and geoid quality entries are separate keys. Reading one does not load or
        /// check the other.
        /// </summary>
        internal static string Brimeto_Sdk_UI_CSDSystemAndZoneProperties_GeoidName_Name {
            get {
                return ResourceManager.GetString("Brimeto_Sdk_UI_CSDSystemAndZoneProperties_GeoidName_Name", resourceCulture);
            }
        }
        
        internal static string Brimeto_Sdk_UI_CSDSystemAndZoneProperties_GeoidQuality_Name {
            get {
                return ResourceManager.GetString("Brimeto_Sdk_UI_CSDSystemAndZoneProperties_GeoidQuality_Name", resourceCulture);
            }
        }
        
        /// <summary>
        /// This is the last key with the long CSD prefix; all five keys in that group share it
        /// exactly. The order of entries through the whole class is alphabetical, ignoring case, by
        /// key: Brimeto_, then TrimLine_, then TTM_ ("r" sorts before "t").
        /// </summary>
        internal static string Brimeto_Sdk_UI_CSDSystemAndZoneProperties_ZoneName_Name {
            get {
                return ResourceManager.GetString("Brimeto_Sdk_UI_CSDSystemAndZoneProperties_ZoneName_Name", resourceCulture);
            }
        }
        
        /// <summary>
        /// This property's name ends in an underscore, but the key it looks up ends in a period,
        /// because a C# identifier cannot contain a dot. When renaming or regenerating, keep the
        /// key string with its period, or the lookup will stop matching the stored entry.
        /// </summary>
        internal static string TrimLine_Execute_Project_required_to_trim_lines_ {
            get {
                return ResourceManager.GetString("TrimLine_Execute_Project_required_to_trim_lines.", resourceCulture);
            }
        }
        
        /// <summary>
        /// From here to the end, every key starts with TTM_ and the property name equals the key.
        /// The entries stay sorted without regard to case; for example, TTM_SideSlopesOverlap comes
        /// before TTM_SideSlopeTabHeader because "s" sorts before "t".
        /// </summary>
        internal static string TTM_AreYouSureYouWantToDeleteThisTemplate {
            get {
                return ResourceManager.GetString("TTM_AreYouSureYouWantToDeleteThisTemplate", resourceCulture);
            }
        }
        
        internal static string TTM_BackfillTabHeader {
            get {
                return ResourceManager.GetString("TTM_BackfillTabHeader", resourceCulture);
            }
        }
        
        internal static string TTM_BasicTabHeader {
            get {
                return ResourceManager.GetString("TTM_BasicTabHeader", resourceCulture);
            }
        }
        
        /// <summary>
        /// Only the message text is supplied here. The property itself tests no offset or depth
        /// value, and the same holds for every validation-style key below.
        /// </summary>
        internal static string TTM_BottomOffsetCannotBeNegative {
            get {
                return ResourceManager.GetString("TTM_BottomOffsetCannotBeNegative", resourceCulture);
            }
        }
        
        /// <summary>
        /// The three Conditional keys sit together because of sorting. Each is looked up on its
        /// own, so a caller that shows more than one message reads each property separately.
        /// </summary>
        internal static string TTM_ConditionalEndDepthGreaterThanStartDepth {
            get {
                return ResourceManager.GetString("TTM_ConditionalEndDepthGreaterThanStartDepth", resourceCulture);
            }
        }
        
        internal static string TTM_ConditionalEndDepthMustBeDifferent {
            get {
                return ResourceManager.GetString("TTM_ConditionalEndDepthMustBeDifferent", resourceCulture);
            }
        }
        
        internal static string TTM_ConditionalStartDepthPositive {
            get {
                return ResourceManager.GetString("TTM_ConditionalStartDepthPositive", resourceCulture);
            }
        }
        
        internal static string TTM_DefaultInstructionName {
            get {
                return ResourceManager.GetString("TTM_DefaultInstructionName", resourceCulture);
            }
        }
        
        internal static string TTM_DepthZonesTabHeader {
            get {
                return ResourceManager.GetString("TTM_DepthZonesTabHeader", resourceCulture);
            }
        }
        
        /// <summary>
        /// The message and its caption (next property) are two independent lookups. They come out
        /// in the same culture only if resourceCulture does not change between the two reads.
        /// </summary>
        internal static string TTM_DiscardChangesToTemplateMessage {
            get {
                return ResourceManager.GetString("TTM_DiscardChangesToTemplateMessage", resourceCulture);
            }
        }
        
        internal static string TTM_DiscardChangesToTemplateMessageCaption {
            get {
                return ResourceManager.GetString("TTM_DiscardChangesToTemplateMessageCaption", resourceCulture);
            }
        }
        
        internal static string TTM_EndDepthIsRequired {
            get {
                return ResourceManager.GetString("TTM_EndDepthIsRequired", resourceCulture);
            }
        }
        
        internal static string TTM_EnterNumericValue {
            get {
                return ResourceManager.GetString("TTM_EnterNumericValue", resourceCulture);
            }
        }
        
        /// <summary>
        /// The EnterValid keys differ only in their last word. TTM_EnterValidThickness and
        /// TTM_EnterValidThicknessPercent are distinct entries even though one name is a prefix of
        /// the other.
        /// </summary>
        internal static string TTM_EnterValidDeltaElevation {
            get {
                return ResourceManager.GetString("TTM_EnterValidDeltaElevation", resourceCulture);
            }
        }
        
        internal static string TTM_EnterValidThickness {
            get {
                return ResourceManager.GetString("TTM_EnterValidThickness", resourceCulture);
            }
        }
        
        internal static string TTM_EnterValidThicknessPercent {
            get {
                return ResourceManager.GetString("TTM_EnterValidThicknessPercent", resourceCulture);
            }
        }
        
        internal static string TTM_ErrorExistsOnTab {
            get {
                return ResourceManager.GetString("TTM_ErrorExistsOnTab", resourceCulture);
            }
        }
        
        /// <summary>
        /// TTM_HeightCannotBeNegative and TTM_HeightGreaterThanZero are separate texts. A caller
        /// picks the one that matches the bound it actually checks: "not negative" allows zero,
        /// while "greater than zero" does not.
        /// </summary>
        internal static string TTM_HeightCannotBeNegative {
            get {
                return ResourceManager.GetString("TTM_HeightCannotBeNegative", resourceCulture);
            }
        }
        
        internal static string TTM_HeightGreaterThanZero {
            get {
                return ResourceManager.GetString("TTM_HeightGreaterThanZero", resourceCulture);
            }
        }
        
        internal static string TTM_HorizontalAndVerticalOffsetCannotBothBeZero {
            get {
                return ResourceManager.GetString("TTM_HorizontalAndVerticalOffsetCannotBothBeZero", resourceCulture);
            }
        }
        
        internal static string TTM_HorizontalOffsetIsRequired {
            get {
                return ResourceManager.GetString("TTM_HorizontalOffsetIsRequired", resourceCulture);
            }
        }
        
        /// <summary>
        /// The key spells "Greaterthan" with a lower-case "t", unlike
        /// TTM_VerticalOffsetMustBeGreaterThanOrEqualToZero. The property name repeats that
        /// spelling, so keep both as written when editing.
        /// </summary>
        internal static string TTM_HorizontalOffsetMustBeGreaterthanOrEqualToZero {
            get {
                return ResourceManager.GetString("TTM_HorizontalOffsetMustBeGreaterthanOrEqualToZero", resourceCulture);
            }
        }
        
        /// <summary>
        /// Instruction, layer and template names each have their own uniqueness text
        /// (TTM_InstructionNameUnique, TTM_LayerNameUnique, TTM_TemplateNameUnique). The three are
        /// not interchangeable keys.
        /// </summary>
        internal static string TTM_InstructionNameUnique {
            get {
                return ResourceManager.GetString("TTM_InstructionNameUnique", resourceCulture);
            }
        }
        
        internal static string TTM_LayerNameUnique {
            get {
                return ResourceManager.GetString("TTM_LayerNameUnique", resourceCulture);
            }
        }
        
        internal static string TTM_MaximumThicknessPercent {
            get {
                return ResourceManager.GetString("TTM_MaximumThicknessPercent", resourceCulture);
            }
        }
        
        /// <summary>
        /// Like the discard-changes pair, this overwrite warning and the caption below are fetched
        /// by two separate reads of the resource table.
        /// </summary>
        internal static string TTM_MirrorCommandOverwriteWarning {
            get {
                return ResourceManager.GetString("TTM_MirrorCommandOverwriteWarning", resourceCulture);
            }
        }
        
        internal static string TTM_MirrorInstructionWarningCaption {
            get {
                return ResourceManager.GetString("TTM_MirrorInstructionWarningCaption", resourceCulture);
            }
        }
        
        internal static string TTM_NameRequired {
            get {
                return ResourceManager.GetString("TTM_NameRequired", resourceCulture);
            }
        }
        
        internal static string TTM_NativeMaterial {
            get {
                return ResourceManager.GetString("TTM_NativeMaterial", resourceCulture);
            }
        }
        
        internal static string TTM_OffsetMustBeGreaterThanZero {
            get {
                return ResourceManager.GetString("TTM_OffsetMustBeGreaterThanZero", resourceCulture);
            }
        }
        
        internal static string TTM_PercentageGreaterThanZero {
            get {
                return ResourceManager.GetString("TTM_PercentageGreaterThanZero", resourceCulture);
            }
        }
        
        internal static string TTM_PipeRunSurface {
            get {
                return ResourceManager.GetString("TTM_PipeRunSurface", resourceCulture);
            }
        }
        
        internal static string TTM_PreviewHeightInvalid {
            get {
                return ResourceManager.GetString("TTM_PreviewHeightInvalid", resourceCulture);
            }
        }
        
        /// <summary>
        /// The side-slope keys (Instruction, Left, Right, Overlap, TabHeader) are adjacent only
        /// because of sorting. The class does not group or link them in any other way.
        /// </summary>
        internal static string TTM_SideSlopeInstruction {
            get {
                return ResourceManager.GetString("TTM_SideSlopeInstruction", resourceCulture);
            }
        }
        
        internal static string TTM_SideSlopeLeft {
            get {
                return ResourceManager.GetString("TTM_SideSlopeLeft", resourceCulture);
            }
        }
        
        internal static string TTM_SideSlopeRight {
            get {
                return ResourceManager.GetString("TTM_SideSlopeRight", resourceCulture);
            }
        }
        
        internal static string TTM_SideSlopesOverlap {
            get {
                return ResourceManager.GetString("TTM_SideSlopesOverlap", resourceCulture);
            }
        }
        
        internal static string TTM_SideSlopeTabHeader {
            get {
                return ResourceManager.GetString("TTM_SideSlopeTabHeader", resourceCulture);
            }
        }
        
        internal static string TTM_SlopeCannotBeVerticalForOffsetWithSlopeInstructionType {
            get {
                return ResourceManager.GetString("TTM_SlopeCannotBeVerticalForOffsetWithSlopeInstructionType", resourceCulture);
            }
        }
        
        internal static string TTM_SlopeIsRequired {
            get {
                return ResourceManager.GetString("TTM_SlopeIsRequired", resourceCulture);
            }
        }
        
        /// <summary>
        /// TTM_SlopeMustBeGreaterThanOrEqualToZero (zero allowed) and
        /// TTM_SlopeMustBeGreaterThanZero (zero rejected) are sorted next to each other. Choosing
        /// the wrong one gives a message that contradicts the check.
        /// </summary>
        internal static string TTM_SlopeMustBeGreaterThanOrEqualToZero {
            get {
                return ResourceManager.GetString("TTM_SlopeMustBeGreaterThanOrEqualToZero", resourceCulture);
            }
        }
        
        internal static string TTM_SlopeMustBeGreaterThanZero {
            get {
                return ResourceManager.GetString("TTM_SlopeMustBeGreaterThanZero", resourceCulture);
            }
        }
        
        internal static string TTM_SlopeToSurfaceMustBeGreaterThanZero {
            get {
                return ResourceManager.GetString("TTM_SlopeToSurfaceMustBeGreaterThanZero", resourceCulture);
            }
        }
        
        internal static string TTM_StartDepthIsRequired {
            get {
                return ResourceManager.GetString("TTM_StartDepthIsRequired", resourceCulture);
            }
        }
        
        internal static string TTM_TemplateNameUnique {
            get {
                return ResourceManager.GetString("TTM_TemplateNameUnique", resourceCulture);
            }
        }
        
        /// <summary>
        /// The text is returned exactly as stored. Any placeholders it may hold are not filled in
        /// by this property.
        /// </summary>
        internal static string TTM_TemplateToString {
            get {
                return ResourceManager.GetString("TTM_TemplateToString", resourceCulture);
            }
        }
        
        internal static string TTM_ThicknessGreaterThanZero {
            get {
                return ResourceManager.GetString("TTM_ThicknessGreaterThanZero", resourceCulture);
            }
        }
        
        internal static string TTM_VerticalOffsetIsRequired {
            get {
                return ResourceManager.GetString("TTM_VerticalOffsetIsRequired", resourceCulture);
            }
        }
        
        /// <summary>
        /// This key uses "GreaterThan" with a capital "T", unlike the horizontal-offset key above.
        /// Keys are looked up exactly as written here.
        /// </summary>
        internal static string TTM_VerticalOffsetMustBeGreaterThanOrEqualToZero {
            get {
                return ResourceManager.GetString("TTM_VerticalOffsetMustBeGreaterThanOrEqualToZero", resourceCulture);
            }
        }
        
        internal static string TTM_WidthFactorsMustBePositive {
            get {
                return ResourceManager.GetString("TTM_WidthFactorsMustBePositive", resourceCulture);
            }
        }
        
        /// <summary>
        /// This is the final entry in sorted order; TTM_WidthFactorsMustBePositive precedes it
        /// because "F" sorts before "R". To add a key, insert it at its alphabetical position and
        /// keep the property name equal to the key.
        /// </summary>
        internal static string TTM_WidthRequired {
            get {
                return ResourceManager.GetString("TTM_WidthRequired", resourceCulture);
            }
        }
    }
}
