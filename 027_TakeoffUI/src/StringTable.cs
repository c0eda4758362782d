/*
 * Exposes localized UI text as read-only static properties. Each getter calls
 * ResourceManager.GetString with the culture held in resourceCulture. The resource name passed in
 * is not written out; each getter takes it from d.l, called with an empty string and a fixed
 * number, so the number is the only input that differs from one property to the next. Nothing is
 * cached or stored, so every read repeats the lookup, and a change to resourceCulture affects
 * every later read.
 */
namespace Takeoff.UI
{
    internal partial class StringTable
    {
        /// <summary>
        /// Like every property below, this one has no backing field and no null or fallback
        /// handling of its own; whatever GetString returns goes straight to the caller.
        /// </summary>
        internal static string ElevatePad_NoTextInsidePads
        {
            // The getter does the lookup again on every access, so callers that read the same text
            // in a loop pay for a resource lookup each time.
            get
            {
                // The first argument to d.l is empty in every getter here and only the number
                // varies, so when copying a property to make a new one the number must be changed
                // to the one that belongs to the new entry.
                return ResourceManager.GetString(d.l("", 60834), resourceCulture);
            }
        }

        /// <summary>
        /// Members are kept in alphabetical order of name, so a new property belongs at the point
        /// its name sorts to, not at the end of its group.
        /// </summary>
        internal static string ElevatePad_NoTextItemsFound
        {
            get
            {
                return ResourceManager.GetString(d.l("", 63276), resourceCulture);
            }
        }

        /// <summary>
        /// The ElevatePad_ prefix (singular) covers these four messages, while the command entries
        /// below use ElevatePads_ (plural); a search by prefix has to cover both spellings.
        /// </summary>
        internal static string ElevatePad_NotLine
        {
            get
            {
                return ResourceManager.GetString(d.l("", 60412), resourceCulture);
            }
        }

        internal static string ElevatePad_OffsetPads
        {
            get
            {
                return ResourceManager.GetString(d.l("", 58994), resourceCulture);
            }
        }

        /// <summary>
        /// Caption, CommandName, ShortCaption, ToolTip_Text and ToolTip_Title form a set that
        /// appears for each of the ElevatePads, IdentifySiteRegions and MapLayers prefixes; adding
        /// another group of this kind means adding all five, each with its own number.
        /// </summary>
        internal static string ElevatePads_Caption
        {
            get
            {
                return ResourceManager.GetString(d.l("", 61154), resourceCulture);
            }
        }

        internal static string ElevatePads_CommandName
        {
            get
            {
                return ResourceManager.GetString(d.l("", 59991), resourceCulture);
            }
        }

        internal static string ElevatePads_ShortCaption
        {
            get
            {
                return ResourceManager.GetString(d.l("", 63263), resourceCulture);
            }
        }

        /// <summary>
        /// ToolTip_Text and ToolTip_Title are separate lookups with separate numbers, so editing
        /// one leaves the other unchanged.
        /// </summary>
        internal static string ElevatePads_ToolTip_Text
        {
            get
            {
                return ResourceManager.GetString(d.l("", 61963), resourceCulture);
            }
        }

        internal static string ElevatePads_ToolTip_Title
        {
            get
            {
                return ResourceManager.GetString(d.l("", 60282), resourceCulture);
            }
        }

        /// <summary>
        /// The two ExternallyLocked properties differ only in the number they pass; choosing
        /// between the named and the several-items text is left to the caller.
        /// </summary>
        internal static string ExternallyLocked_UnableToEditNamed
        {
            get
            {
                return ResourceManager.GetString(d.l("", 62165), resourceCulture);
            }
        }

        internal static string ExternallyLocked_UnableToEditSeveral
        {
            get
            {
                return ResourceManager.GetString(d.l("", 60442), resourceCulture);
            }
        }

        /// <summary>
        /// The IdentifySiteRegions group has 22 properties, the largest in this file; because of
        /// the alphabetical order, member order says nothing about when each message is shown.
        /// </summary>
        internal static string IdentifySiteRegions_Added
        {
            get
            {
                return ResourceManager.GetString(d.l("", 61210), resourceCulture);
            }
        }

        internal static string IdentifySiteRegions_Caption
        {
            get
            {
                return ResourceManager.GetString(d.l("", 59583), resourceCulture);
            }
        }

        internal static string IdentifySiteRegions_CommandName
        {
            get
            {
                return ResourceManager.GetString(d.l("", 59634), resourceCulture);
            }
        }

        internal static string IdentifySiteRegions_Computing
        {
            get
            {
                return ResourceManager.GetString(d.l("", 62707), resourceCulture);
            }
        }

        internal static string IdentifySiteRegions_Conflicts
        {
            get
            {
                return ResourceManager.GetString(d.l("", 62272), resourceCulture);
            }
        }

        internal static string IdentifySiteRegions_Duplicate
        {
            get
            {
                return ResourceManager.GetString(d.l("", 60858), resourceCulture);
            }
        }

        /// <summary>
        /// Duplicate and DuplicateSubgrade are separate entries with their own numbers, so a caller
        /// must pick the one it needs; neither falls back to the other.
        /// </summary>
        internal static string IdentifySiteRegions_DuplicateSubgrade
        {
            get
            {
                return ResourceManager.GetString(d.l("", 58494), resourceCulture);
            }
        }

        /// <summary>
        /// Only the text is fetched here; no tolerance value is read or checked by this property.
        /// </summary>
        internal static string IdentifySiteRegions_GapClosureTolerance
        {
            get
            {
                return ResourceManager.GetString(d.l("", 61295), resourceCulture);
            }
        }

        internal static string IdentifySiteRegions_Ignored
        {
            get
            {
                return ResourceManager.GetString(d.l("", 61757), resourceCulture);
            }
        }

        internal static string IdentifySiteRegions_LayerBasedSiteImprovementFound
        {
            get
            {
                return ResourceManager.GetString(d.l("", 63022), resourceCulture);
            }
        }

        internal static string IdentifySiteRegions_NoBoundariesEnclosedRegion
        {
            get
            {
                return ResourceManager.GetString(d.l("", 58049), resourceCulture);
            }
        }

        internal static string IdentifySiteRegions_NoCategorySelected
        {
            get
            {
                return ResourceManager.GetString(d.l("", 58720), resourceCulture);
            }
        }

        internal static string IdentifySiteRegions_NotFound
        {
            get
            {
                return ResourceManager.GetString(d.l("", 59006), resourceCulture);
            }
        }

        internal static string IdentifySiteRegions_NotInside
        {
            get
            {
                return ResourceManager.GetString(d.l("", 57528), resourceCulture);
            }
        }

        internal static string IdentifySiteRegions_PotentialObjectsFound
        {
            get
            {
                return ResourceManager.GetString(d.l("", 58068), resourceCulture);
            }
        }

        /// <summary>
        /// This getter returns text only; it does not watch for a key press.
        /// </summary>
        internal static string IdentifySiteRegions_PressEscapeToAbort
        {
            get
            {
                return ResourceManager.GetString(d.l("", 61670), resourceCulture);
            }
        }

        internal static string IdentifySiteRegions_Removed
        {
            get
            {
                return ResourceManager.GetString(d.l("", 58406), resourceCulture);
            }
        }

        internal static string IdentifySiteRegions_SelectSiteImprovement
        {
            get
            {
                return ResourceManager.GetString(d.l("", 61433), resourceCulture);
            }
        }

        /// <summary>
        /// This name ends with an underscore, unlike ShortCaption in the ElevatePads and MapLayers
        /// groups, so any code or search that builds member names from a pattern must allow for the
        /// extra character.
        /// </summary>
        internal static string IdentifySiteRegions_ShortCaption_
        {
            get
            {
                return ResourceManager.GetString(d.l("", 62814), resourceCulture);
            }
        }

        /// <summary>
        /// SubgradeAdded sorts after ShortCaption_ and before ToolTip_Text by name, which is why it
        /// is separate from Added near the top of the group.
        /// </summary>
        internal static string IdentifySiteRegions_SubgradeAdded
        {
            get
            {
                return ResourceManager.GetString(d.l("", 61400), resourceCulture);
            }
        }

        internal static string IdentifySiteRegions_ToolTip_Text
        {
            get
            {
                return ResourceManager.GetString(d.l("", 62028), resourceCulture);
            }
        }

        internal static string IdentifySiteRegions_ToolTip_Title
        {
            get
            {
                return ResourceManager.GetString(d.l("", 58999), resourceCulture);
            }
        }

        /// <summary>
        /// The MapLayers group has 17 properties and, like the other groups, includes the five
        /// command entries.
        /// </summary>
        internal static string MapLayers_AddedLayerMap
        {
            get
            {
                return ResourceManager.GetString(d.l("", 62255), resourceCulture);
            }
        }

        internal static string MapLayers_Caption
        {
            get
            {
                // The arguments here, an empty string and 61165, are the same ones
                // MaterialSiteManager_Category_Area passes, so the two getters differ only in
                // their property names; changing the number in one does not change the other.
                return ResourceManager.GetString(d.l("", 61165), resourceCulture);
            }
        }

        internal static string MapLayers_CommandName
        {
            get
            {
                return ResourceManager.GetString(d.l("", 57839), resourceCulture);
            }
        }

        internal static string MapLayers_Duplicate
        {
            get
            {
                return ResourceManager.GetString(d.l("", 58535), resourceCulture);
            }
        }

        internal static string MapLayers_ExistingLayerUsed
        {
            get
            {
                return ResourceManager.GetString(d.l("", 58874), resourceCulture);
            }
        }

        internal static string MapLayers_LayersUpdated
        {
            get
            {
                return ResourceManager.GetString(d.l("", 61730), resourceCulture);
            }
        }

        /// <summary>
        /// LibraryFilter, LockedViewFilter and ModifyViewFilter each have their own lookup; none is
        /// built from another.
        /// </summary>
        internal static string MapLayers_LibraryFilter
        {
            get
            {
                return ResourceManager.GetString(d.l("", 60624), resourceCulture);
            }
        }

        internal static string MapLayers_LockedViewFilter
        {
            get
            {
                return ResourceManager.GetString(d.l("", 57456), resourceCulture);
            }
        }

        internal static string MapLayers_ModifyViewFilter
        {
            get
            {
                return ResourceManager.GetString(d.l("", 59033), resourceCulture);
            }
        }

        internal static string MapLayers_NewLayersCreated
        {
            get
            {
                return ResourceManager.GetString(d.l("", 57630), resourceCulture);
            }
        }

        internal static string MapLayers_NewLibrary
        {
            get
            {
                return ResourceManager.GetString(d.l("", 63594), resourceCulture);
            }
        }

        internal static string MapLayers_SameLayer
        {
            get
            {
                return ResourceManager.GetString(d.l("", 58881), resourceCulture);
            }
        }

        internal static string MapLayers_SelectLayer
        {
            get
            {
                return ResourceManager.GetString(d.l("", 62442), resourceCulture);
            }
        }

        internal static string MapLayers_ShortCaption
        {
            get
            {
                return ResourceManager.GetString(d.l("", 60339), resourceCulture);
            }
        }

        internal static string MapLayers_ToolTip_Text
        {
            get
            {
                return ResourceManager.GetString(d.l("", 60971), resourceCulture);
            }
        }

        internal static string MapLayers_ToolTip_Title
        {
            get
            {
                return ResourceManager.GetString(d.l("", 62438), resourceCulture);
            }
        }

        /// <summary>
        /// Updated sorts after the ToolTip entries by name, so it comes last in the group even
        /// though LayersUpdated appears much earlier.
        /// </summary>
        internal static string MapLayers_Updated
        {
            get
            {
                return ResourceManager.GetString(d.l("", 62433), resourceCulture);
            }
        }

        /// <summary>
        /// The MaterialSiteManager group starts with four Category_ entries; this one repeats the
        /// arguments used by MapLayers_Caption.
        /// </summary>
        internal static string MaterialSiteManager_Category_Area
        {
            get
            {
                return ResourceManager.GetString(d.l("", 61165), resourceCulture);
            }
        }

        internal static string MaterialSiteManager_Category_Count
        {
            get
            {
                return ResourceManager.GetString(d.l("", 60670), resourceCulture);
            }
        }

        internal static string MaterialSiteManager_Category_Earthen
        {
            get
            {
                return ResourceManager.GetString(d.l("", 59611), resourceCulture);
            }
        }

        internal static string MaterialSiteManager_Category_User
        {
            get
            {
                return ResourceManager.GetString(d.l("", 61441), resourceCulture);
            }
        }

        internal static string MaterialSiteManager_Delete_ContextMenuItem
        {
            get
            {
                return ResourceManager.GetString(d.l("", 58636), resourceCulture);
            }
        }

        /// <summary>
        /// EnterPositiveValue and EnterValue only supply text; no value is checked for sign or
        /// presence in these getters.
        /// </summary>
        internal static string MaterialSiteManager_EnterPositiveValue
        {
            get
            {
                return ResourceManager.GetString(d.l("", 62845), resourceCulture);
            }
        }

        internal static string MaterialSiteManager_EnterValue
        {
            get
            {
                return ResourceManager.GetString(d.l("", 58280), resourceCulture);
            }
        }

        /// <summary>
        /// The 0 and 1 suffixes are only part of the names; nothing here maps an index to these
        /// properties, so a caller that has a category number must choose the matching property
        /// itself.
        /// </summary>
        internal static string MaterialSiteManager_MaterialCategory_0
        {
            get
            {
                return ResourceManager.GetString(d.l("", 62341), resourceCulture);
            }
        }

        internal static string MaterialSiteManager_MaterialCategory_1
        {
            get
            {
                return ResourceManager.GetString(d.l("", 63656), resourceCulture);
            }
        }

        internal static string MaterialSiteManager_None
        {
            get
            {
                return ResourceManager.GetString(d.l("", 63328), resourceCulture);
            }
        }

        /// <summary>
        /// ProjectLibrary and None are plain text lookups like the rest; any special meaning given
        /// to them comes from the code that reads them, not from this class.
        /// </summary>
        internal static string MaterialSiteManager_ProjectLibrary
        {
            get
            {
                return ResourceManager.GetString(d.l("", 63306), resourceCulture);
            }
        }

        /// <summary>
        /// MiscAreaPage_Thickness_Caption is the only MiscAreaPage member and the last entry; it
        /// follows the same lookup pattern as every other property in the class.
        /// </summary>
        internal static string MiscAreaPage_Thickness_Caption
        {
            get
            {
                return ResourceManager.GetString(d.l("", 57906), resourceCulture);
            }
        }
    }
}
