/*
 * Supplies localized text through static read-only properties of the internal StringTable class,
 * one per message. Each property, when read, asks the class's ResourceManager for a string by name
 * in resourceCulture. The name is whatever b.j returns for a fixed pair of arguments written into
 * that property. Nothing is stored here: every read repeats the lookup, so the text follows the
 * current value of resourceCulture. The properties do not depend on one another and can be read in
 * any order.
 */
namespace Brimeto.Sdk.UI
{
    /// <summary>
    /// A class that looks up localized strings in the StringTable resource.
    /// </summary>
    internal partial class StringTable
    {
        #region Public Properties

        /// <summary>
        /// The lookup key comes from the number only through b.j, and the property name itself is
        /// never passed to ResourceManager. Renaming a property therefore leaves its text
        /// unchanged, while changing its number changes which resource is read.
        /// </summary>
        internal static string EditUserDefinedShapeCommand_UnableToDefineShapeToUserDefinedShape
            => ResourceManager.GetString(b.j("", 60545), resourceCulture);

        internal static string EditUserDefinedShapeCommand_WarnNoMaterialOnOuterRegions
            => ResourceManager.GetString(b.j("", 63174), resourceCulture);

        internal static string EditUserDefinedUtilityShape_Error_NoGeometrySelected
            => ResourceManager.GetString(b.j("", 62763), resourceCulture);

        internal static string EditUserDefinedUtilityShape_UserDefinedShapeMustBeSelected
            => ResourceManager.GetString(b.j("", 57989), resourceCulture);

        /// <summary>
        /// ResourceManager.GetString returns null when no resource of the given name exists for the
        /// culture or any of its fallback cultures, so callers of this and the other properties
        /// must tolerate a null result.
        /// </summary>
        internal static string EFE_Default
            => ResourceManager.GetString(b.j("", 62414), resourceCulture);

        internal static string Elevation_Tooltip
            => ResourceManager.GetString(b.j("", 58039), resourceCulture);

        /// <summary>
        /// When resourceCulture is null, GetString uses the current thread's UI culture. Otherwise
        /// it searches the given culture, then its parent cultures, then the neutral resources.
        /// </summary>
        internal static string ErrorReport_Error_Title
            => ResourceManager.GetString(b.j("", 59289), resourceCulture);

        internal static string EW_GridSizeTooSmall_AbsoluteSize
            => ResourceManager.GetString(b.j("", 57419), resourceCulture);

        internal static string ExtendLine_Execute_Project_required_to_extend_lines_
            => ResourceManager.GetString(b.j("", 63291), resourceCulture);

        internal static string ExtractCurbAndGutter_Confidence
            => ResourceManager.GetString(b.j("", 60937), resourceCulture);

        internal static string ExtractCurbAndGutter_ExtractionFailed
            => ResourceManager.GetString(b.j("", 58530), resourceCulture);

        internal static string ExtractCurbAndGutter_Node
            => ResourceManager.GetString(b.j("", 63223), resourceCulture);

        /// <summary>
        /// Reading a property twice performs two lookups, so if resourceCulture is changed between
        /// the reads, the second read can return text in another language.
        /// </summary>
        internal static string ExtractLineCmd_AutoDashed
            => ResourceManager.GetString(b.j("", 60805), resourceCulture);

        internal static string ExtractLineCmd_Close
            => ResourceManager.GetString(b.j("", 60571), resourceCulture);

        internal static string ExtractLineCmd_CreateLineAndPoints
            => ResourceManager.GetString(b.j("", 62481), resourceCulture);

        internal static string ExtractLineCmd_CurbExtractionDefaultCuttingPlaneName
            => ResourceManager.GetString(b.j("", 63687), resourceCulture);

        internal static string ExtractLineCmd_Dashed
            => ResourceManager.GetString(b.j("", 59981), resourceCulture);

        internal static string ExtractLineCmd_Discard
            => ResourceManager.GetString(b.j("", 59235), resourceCulture);

        internal static string ExtractLineCmd_EmptyExtractionResult
            => ResourceManager.GetString(b.j("", 58059), resourceCulture);

        internal static string ExtractLineCmd_Extract
            => ResourceManager.GetString(b.j("", 58185), resourceCulture);

        internal static string ExtractLineCmd_FirstDash
            => ResourceManager.GetString(b.j("", 58249), resourceCulture);

        internal static string ExtractLineCmd_PointCloudToSparse
            => ResourceManager.GetString(b.j("", 63168), resourceCulture);

        internal static string ExtractLineCmd_PointsExtracted
            => ResourceManager.GetString(b.j("", 59715), resourceCulture);

        /// <summary>
        /// Worked trace: reading ExtractLineCmd_PostQa_Add passes 57505 to b.j, hands the returned
        /// name and resourceCulture to GetString, and returns the string found, or null if none
        /// matches.
        /// </summary>
        internal static string ExtractLineCmd_PostQa_Add
            => ResourceManager.GetString(b.j("", 57505), resourceCulture);

        internal static string ExtractLineCmd_PostQa_AddAll
            => ResourceManager.GetString(b.j("", 61985), resourceCulture);

        internal static string ExtractLineCmd_PreparationStep
            => ResourceManager.GetString(b.j("", 61540), resourceCulture);

        /// <summary>
        /// These are get-only expression bodies with no setters, so their text can change only
        /// through the resources themselves or through resourceCulture, never by assignment.
        /// </summary>
        internal static string ExtractLineCmd_RuleSet_AutoLineExtraction
            => ResourceManager.GetString(b.j("", 59455), resourceCulture);

        internal static string ExtractLineCmd_RuleSet_ClassifyingPointCloud
            => ResourceManager.GetString(b.j("", 61883), resourceCulture);

        internal static string ExtractLineCmd_RuleSet_CurbAndGutter
            => ResourceManager.GetString(b.j("", 60246), resourceCulture);

        internal static string ExtractLineCmd_RuleSet_ExtractingLines
            => ResourceManager.GetString(b.j("", 63346), resourceCulture);

        internal static string ExtractLineCmd_RuleSet_OverHeadLines
            => ResourceManager.GetString(b.j("", 62179), resourceCulture);

        internal static string ExtractLineCmd_RuleSet_Preparing
            => ResourceManager.GetString(b.j("", 60568), resourceCulture);

        internal static string ExtractLineCmd_RuleSet_RoadMarkings
            => ResourceManager.GetString(b.j("", 58585), resourceCulture);

        internal static string ExtractLineCmd_RuleSet_Stopping
            => ResourceManager.GetString(b.j("", 59846), resourceCulture);

        internal static string ExtractLineCmd_SecondDash
            => ResourceManager.GetString(b.j("", 58612), resourceCulture);

        internal static string ExtractLineCmd_Selected
            => ResourceManager.GetString(b.j("", 57831), resourceCulture);

        internal static string ExtractLineCmd_Selected_ForgotToIncludeCaption
            => ResourceManager.GetString(b.j("", 59969), resourceCulture);

        internal static string ExtractLineCmd_Selected_ForgotToIncludeText
            => ResourceManager.GetString(b.j("", 63396), resourceCulture);

        internal static string ExtractLineCmd_SnappingPoints
            => ResourceManager.GetString(b.j("", 60807), resourceCulture);

        internal static string ExtractLineCmd_SolidDouble
            => ResourceManager.GetString(b.j("", 59011), resourceCulture);

        internal static string ExtractLineCmd_SolidSingle
            => ResourceManager.GetString(b.j("", 59721), resourceCulture);

        /// <summary>
        /// These two confirmation texts share no lookup, because they pass different numbers, 59917
        /// and 58088, so editing the resource behind one does not alter the other.
        /// </summary>
        internal static string ExtractLineCmd_SureToDiscardAllLines
            => ResourceManager.GetString(b.j("", 59917), resourceCulture);

        internal static string ExtractLineCmd_SureToDiscardOneLine
            => ResourceManager.GetString(b.j("", 58088), resourceCulture);

        internal static string ExtractLineCmd_TwoDashedDiffer
            => ResourceManager.GetString(b.j("", 58389), resourceCulture);

        internal static string ExtractLineCmd_ZeroPointsFound
            => ResourceManager.GetString(b.j("", 62678), resourceCulture);

        /// <summary>
        /// GetString throws MissingManifestResourceException when no usable resource set can be
        /// found at all, unlike the null it returns for a single missing name, so any read here can
        /// throw.
        /// </summary>
        internal static string ExtractOverlapDialog_Continue
            => ResourceManager.GetString(b.j("", 60636), resourceCulture);

        internal static string ExtractOverlapDialog_OverlapDetected
            => ResourceManager.GetString(b.j("", 58558), resourceCulture);

        internal static string ExtractOverlapDialog_Question
            => ResourceManager.GetString(b.j("", 59176), resourceCulture);

        internal static string ExtractOverlapDialog_Snap
            => ResourceManager.GetString(b.j("", 60692), resourceCulture);

        internal static string ExtractOverlapDialog_Stop
            => ResourceManager.GetString(b.j("", 58399), resourceCulture);

        /// <summary>
        /// Because the properties are internal and static, any code in the same assembly can read
        /// them without creating an instance, and no setup call is required before the first read.
        /// </summary>
        internal static string ExtractPointCmd_CreatePoint
            => ResourceManager.GetString(b.j("", 57969), resourceCulture);

        internal static string ExtractPointCmd_DuplicatePointID
            => ResourceManager.GetString(b.j("", 61184), resourceCulture);

        internal static string ExtractPointCmd_PointIdExists
            => ResourceManager.GetString(b.j("", 62573), resourceCulture);

        internal static string ExtractPointCmd_PointIdInvalid
            => ResourceManager.GetString(b.j("", 58027), resourceCulture);

        /// <summary>
        /// Like the others, this property's key comes from b.j applied to its own number, 63001,
        /// and the closing region directive only groups the properties for editors without
        /// affecting lookup.
        /// </summary>
        internal static string ExtractRoadMarkings_FindDashedLine
            => ResourceManager.GetString(b.j("", 63001), resourceCulture);
        #endregion
    }
}
