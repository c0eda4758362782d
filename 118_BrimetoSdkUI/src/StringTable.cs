/*
 * Serves culture-specific text for trench layer thickness types, trench layer top reference
 * points, the trench template editor and its manager, and a few coordinate-system property names,
 * each as a read-only static property. Every getter does a fresh lookup through
 * StringTable.ResourceManager using the culture in StringTable.resourceCulture, so changing that
 * culture affects all later reads and nothing is cached here. The resource name for each lookup is
 * whatever b.j returns for an empty string and a number specific to that property.
 */
namespace Brimeto.Sdk.UI
{
    using System.CodeDom.Compiler;
    using System.Resources;

    internal partial class StringTable
    {
        /// <summary>
        /// The three TrenchLayerThicknessType_ properties follow the same pattern as every other
        /// member: no field backs them, and each read goes back to the resource manager rather than
        /// keeping an earlier result.
        /// </summary>
        internal static string TrenchLayerThicknessType_RelativeThicknessInside {
            get {
                // If resourceCulture is null, GetString uses the current UI culture. If a culture
                // has no entry for this name, it falls back to parent cultures and then the
                // neutral resources, and returns null only when none has it.
                return StringTable.ResourceManager.GetString(b.j("", 61391), StringTable.resourceCulture);
            }
        }

        internal static string TrenchLayerThicknessType_RelativeThicknessOutside {
            get {
                // The number passed to b.j is the only thing that tells this lookup apart from its
                // neighbours, so renaming the property keeps the same text, while changing the
                // number points it at a different resource.
                return StringTable.ResourceManager.GetString(b.j("", 60986), StringTable.resourceCulture);
            }
        }

        internal static string TrenchLayerThicknessType_Thickness {
            // This reads a different resource from TrenchTemplate_Thickness further down (62705
            // here, 58126 there), so editing the text behind one does not change the other.
            get {
                return StringTable.ResourceManager.GetString(b.j("", 62705), StringTable.resourceCulture);
            }
        }

        /// <summary>
        /// The six TrenchLayerTopReferencePoint_ properties each return their own entry. Callers
        /// that show them side by side get whatever each resource holds, with no check here that
        /// they differ.
        /// </summary>
        internal static string TrenchLayerTopReferencePoint_BottomOfTrench {
            get {
                return StringTable.ResourceManager.GetString(b.j("", 59692), StringTable.resourceCulture);
            }
        }

        internal static string TrenchLayerTopReferencePoint_None {
            get {
                // When no resource set can be found for the culture or its neutral fallback,
                // GetString throws MissingManifestResourceException instead of returning null. A
                // caller reading any of these properties can therefore fail at that point.
                return StringTable.ResourceManager.GetString(b.j("", 58693), StringTable.resourceCulture);
            }
        }

        internal static string TrenchLayerTopReferencePoint_UtilityLineBottom {
            get {
                return StringTable.ResourceManager.GetString(b.j("", 58949), StringTable.resourceCulture);
            }
        }

        internal static string TrenchLayerTopReferencePoint_UtilityLineCenterline {
            get {
                return StringTable.ResourceManager.GetString(b.j("", 60206), StringTable.resourceCulture);
            }
        }

        internal static string TrenchLayerTopReferencePoint_UtilityLineTop {
            get {
                return StringTable.ResourceManager.GetString(b.j("", 57346), StringTable.resourceCulture);
            }
        }

        internal static string TrenchLayerTopReferencePoint_UtilityRunSurface {
            get {
                return StringTable.ResourceManager.GetString(b.j("", 58257), StringTable.resourceCulture);
            }
        }

        /// <summary>
        /// The TrenchTemplate_ layer names (Bedding, Foundation, Haunch, InitialBackfill,
        /// FinalBackfill) are plain lookups like the rest. Any ordering or pairing of these layers
        /// is up to the code that uses them, not this class.
        /// </summary>
        internal static string TrenchTemplate_Bedding {
            get {
                return StringTable.ResourceManager.GetString(b.j("", 57452), StringTable.resourceCulture);
            }
        }

        internal static string TrenchTemplate_Cancel {
            get {
                return StringTable.ResourceManager.GetString(b.j("", 59200), StringTable.resourceCulture);
            }
        }

        internal static string TrenchTemplate_Caption {
            get {
                return StringTable.ResourceManager.GetString(b.j("", 59659), StringTable.resourceCulture);
            }
        }

        internal static string TrenchTemplate_Close {
            get {
                return StringTable.ResourceManager.GetString(b.j("", 58497), StringTable.resourceCulture);
            }
        }

        internal static string TrenchTemplate_Copy {
            get {
                return StringTable.ResourceManager.GetString(b.j("", 60147), StringTable.resourceCulture);
            }
        }

        internal static string TrenchTemplate_CopyTrenchTemplate {
            get {
                return StringTable.ResourceManager.GetString(b.j("", 58185), StringTable.resourceCulture);
            }
        }

        internal static string TrenchTemplate_CreateOrSelectTemplate {
            get {
                return StringTable.ResourceManager.GetString(b.j("", 59099), StringTable.resourceCulture);
            }
        }

        /// <summary>
        /// The message properties such as this one and the *_MustBeUnique or *_MustBePositive
        /// entries return the stored text unchanged. Any placeholders in that text are not filled
        /// in here.
        /// </summary>
        internal static string TrenchTemplate_CurrentLayerChanged {
            get {
                return StringTable.ResourceManager.GetString(b.j("", 63140), StringTable.resourceCulture);
            }
        }

        internal static string TrenchTemplate_Delete {
            get {
                return StringTable.ResourceManager.GetString(b.j("", 60069), StringTable.resourceCulture);
            }
        }

        internal static string TrenchTemplate_DeleteTrenchTemplate {
            get {
                return StringTable.ResourceManager.GetString(b.j("", 57409), StringTable.resourceCulture);
            }
        }

        internal static string TrenchTemplate_DeltaElevation {
            get {
                return StringTable.ResourceManager.GetString(b.j("", 58440), StringTable.resourceCulture);
            }
        }

        internal static string TrenchTemplate_DiameterPercent {
            get {
                return StringTable.ResourceManager.GetString(b.j("", 61793), StringTable.resourceCulture);
            }
        }

        internal static string TrenchTemplate_EraseExistingLayers {
            get {
                return StringTable.ResourceManager.GetString(b.j("", 62591), StringTable.resourceCulture);
            }
        }

        /// <summary>
        /// This returns the same text on every read for a given culture. The getter takes no
        /// arguments, so any context for the message has to be added by the caller.
        /// </summary>
        internal static string TrenchTemplate_ErrorExistsInCurrentTemplate_LoseChanges {
            get {
                return StringTable.ResourceManager.GetString(b.j("", 60261), StringTable.resourceCulture);
            }
        }

        internal static string TrenchTemplate_FinalBackfill {
            get {
                return StringTable.ResourceManager.GetString(b.j("", 59918), StringTable.resourceCulture);
            }
        }

        internal static string TrenchTemplate_Foundation {
            get {
                return StringTable.ResourceManager.GetString(b.j("", 58686), StringTable.resourceCulture);
            }
        }

        internal static string TrenchTemplate_Haunch {
            get {
                return StringTable.ResourceManager.GetString(b.j("", 59480), StringTable.resourceCulture);
            }
        }

        internal static string TrenchTemplate_InitialBackfill {
            get {
                return StringTable.ResourceManager.GetString(b.j("", 59189), StringTable.resourceCulture);
            }
        }

        internal static string TrenchTemplate_LayerLocationMustBeUnique {
            get {
                return StringTable.ResourceManager.GetString(b.j("", 59917), StringTable.resourceCulture);
            }
        }

        /// <summary>
        /// The Line and Node properties and their NewLine/NewNode/LineTrench/NodeTrench variants
        /// each pass a separate number, so they read separate resources even where their names
        /// overlap.
        /// </summary>
        internal static string TrenchTemplate_Line {
            get {
                return StringTable.ResourceManager.GetString(b.j("", 60067), StringTable.resourceCulture);
            }
        }

        internal static string TrenchTemplate_LineTrenchTemplate {
            get {
                return StringTable.ResourceManager.GetString(b.j("", 57580), StringTable.resourceCulture);
            }
        }

        internal static string TrenchTemplate_LoadDefaultLayers {
            get {
                return StringTable.ResourceManager.GetString(b.j("", 58674), StringTable.resourceCulture);
            }
        }

        internal static string TrenchTemplate_LoadDefaults {
            get {
                return StringTable.ResourceManager.GetString(b.j("", 59500), StringTable.resourceCulture);
            }
        }

        internal static string TrenchTemplate_New {
            get {
                return StringTable.ResourceManager.GetString(b.j("", 57620), StringTable.resourceCulture);
            }
        }

        internal static string TrenchTemplate_NewBackfillLayer {
            get {
                return StringTable.ResourceManager.GetString(b.j("", 61334), StringTable.resourceCulture);
            }
        }

        internal static string TrenchTemplate_NewLineTrenchTemplate {
            get {
                return StringTable.ResourceManager.GetString(b.j("", 59775), StringTable.resourceCulture);
            }
        }

        internal static string TrenchTemplate_NewNodeTrenchTemplate {
            get {
                return StringTable.ResourceManager.GetString(b.j("", 60077), StringTable.resourceCulture);
            }
        }

        internal static string TrenchTemplate_NewTrenchTemplate {
            get {
                return StringTable.ResourceManager.GetString(b.j("", 57963), StringTable.resourceCulture);
            }
        }

        internal static string TrenchTemplate_Node {
            get {
                return StringTable.ResourceManager.GetString(b.j("", 62958), StringTable.resourceCulture);
            }
        }

        internal static string TrenchTemplate_NodeTrenchTemplate {
            get {
                return StringTable.ResourceManager.GetString(b.j("", 63385), StringTable.resourceCulture);
            }
        }

        internal static string TrenchTemplate_NotRequired {
            get {
                return StringTable.ResourceManager.GetString(b.j("", 59908), StringTable.resourceCulture);
            }
        }

        internal static string TrenchTemplate_OnlyOneFillThicknessTypeAllowed {
            get {
                return StringTable.ResourceManager.GetString(b.j("", 62044), StringTable.resourceCulture);
            }
        }

        /// <summary>
        /// The number here (60981) differs from the one in
        /// TrenchLayerThicknessType_RelativeThicknessInside (61391), so the two properties can
        /// return different wording despite the shared suffix.
        /// </summary>
        internal static string TrenchTemplate_RelativeThicknessInside {
            get {
                return StringTable.ResourceManager.GetString(b.j("", 60981), StringTable.resourceCulture);
            }
        }

        /// <summary>
        /// Likewise, this uses 62238, while TrenchLayerThicknessType_RelativeThicknessOutside uses
        /// 60986, so these are two separate entries.
        /// </summary>
        internal static string TrenchTemplate_RelativeThicknessOutside {
            get {
                return StringTable.ResourceManager.GetString(b.j("", 62238), StringTable.resourceCulture);
            }
        }

        internal static string TrenchTemplate_Save {
            get {
                return StringTable.ResourceManager.GetString(b.j("", 61072), StringTable.resourceCulture);
            }
        }

        internal static string TrenchTemplate_SaveTrenchTemplate {
            get {
                return StringTable.ResourceManager.GetString(b.j("", 60340), StringTable.resourceCulture);
            }
        }

        internal static string TrenchTemplate_Thickness {
            get {
                return StringTable.ResourceManager.GetString(b.j("", 58126), StringTable.resourceCulture);
            }
        }

        internal static string TrenchTemplate_TrenchTemplateError {
            get {
                return StringTable.ResourceManager.GetString(b.j("", 60375), StringTable.resourceCulture);
            }
        }

        internal static string TrenchTemplate_TrenchTemplateNameMustBeUnique {
            get {
                return StringTable.ResourceManager.GetString(b.j("", 63537), StringTable.resourceCulture);
            }
        }

        /// <summary>
        /// Being internal and static, this and every other property here can be read only from
        /// within this assembly, with no instance of StringTable needed.
        /// </summary>
        internal static string TrenchTemplate_ValueMustBePositive {
            get {
                return StringTable.ResourceManager.GetString(b.j("", 59265), StringTable.resourceCulture);
            }
        }

        /// <summary>
        /// The one TrenchTemplateManager_ entry uses the same lookup path as the TrenchTemplate_
        /// entries. It differs from them only in its name and its number.
        /// </summary>
        internal static string TrenchTemplateManager_ErrorsExistUnableToDrawPreview {
            get {
                return StringTable.ResourceManager.GetString(b.j("", 63703), StringTable.resourceCulture);
            }
        }

        /// <summary>
        /// The last three properties carry a fully qualified prefix in their names but look up
        /// their text exactly like the others. The prefix has no effect on the lookup, since only
        /// the number given to b.j selects the resource.
        /// </summary>
        internal static string Brimeto_Sdk_UI_CSDFrameAndEpochProperties_SbetFrameEpoch_Name {
            get {
                return StringTable.ResourceManager.GetString(b.j("", 62029), StringTable.resourceCulture);
            }
        }

        internal static string Brimeto_Sdk_UI_CSDFrameAndEpochProperties_SbetFrameName_Name {
            get {
                return StringTable.ResourceManager.GetString(b.j("", 60678), StringTable.resourceCulture);
            }
        }

        /// <summary>
        /// As with every getter in this class, a culture change made between two reads of this
        /// property shows up on the second read, because nothing is stored between calls.
        /// </summary>
        internal static string Brimeto_Sdk_UI_CSDSystemAndZoneProperties_ApplyGeoid_Name {
            get {
                return StringTable.ResourceManager.GetString(b.j("", 60024), StringTable.resourceCulture);
            }
        }
    }
}
