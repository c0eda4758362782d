namespace Brimeto.Sdk.UI
{
    // The strings the files ask of the table and its other parts do not hold; looked up by name like the rest.
    internal partial class StringTable
    {
        /// <summary>
        /// Each property looks up its string by name on every read, in resourceCulture. When that
        /// is null, ResourceManager uses the current UI culture. A name with no resource gives null
        /// rather than an exception, so callers get null text instead of a failure.
        /// </summary>
        internal static string Analytics_MacroScriptActionName => ResourceManager.GetString("Analytics_MacroScriptActionName", resourceCulture);

        internal static string Analytics_RegionName_CommandAccess => ResourceManager.GetString("Analytics_RegionName_CommandAccess", resourceCulture);

        internal static string Analytics_RegionName_CommandWindow => ResourceManager.GetString("Analytics_RegionName_CommandWindow", resourceCulture);

        internal static string Analytics_RegionName_Commands => ResourceManager.GetString("Analytics_RegionName_Commands", resourceCulture);

        internal static string Analytics_StackCountActionName => ResourceManager.GetString("Analytics_StackCountActionName", resourceCulture);

        internal static string CSDFrameAndEpochProperties_Name => ResourceManager.GetString("CSDFrameAndEpochProperties_Name", resourceCulture);

        internal static string CSDFrameAndEpochProperties_NoEpoch => ResourceManager.GetString("CSDFrameAndEpochProperties_NoEpoch", resourceCulture);

        internal static string CSDFrameAndEpochProperties_NoFrame => ResourceManager.GetString("CSDFrameAndEpochProperties_NoFrame", resourceCulture);

        /// <summary>
        /// The string key, not the property name, must match the resource file. A property can be
        /// renamed only if the key in its lookup stays the same.
        /// </summary>
        internal static string CommandLineWindowViewModel_OnSetLayerForSelection_Set_Selection_Layer => ResourceManager.GetString("CommandLineWindowViewModel_OnSetLayerForSelection_Set_Selection_Layer", resourceCulture);

        /// <summary>
        /// Key and name conflicts have separate entries. Key against name and name against key each
        /// has its own text.
        /// </summary>
        internal static string CommandProcessor_CommandKeyConflictMsg => ResourceManager.GetString("CommandProcessor_CommandKeyConflictMsg", resourceCulture);

        internal static string CommandProcessor_CommandKeyConflictMsg2 => ResourceManager.GetString("CommandProcessor_CommandKeyConflictMsg2", resourceCulture);

        internal static string CommandProcessor_CommandKeyVsNameConflictMsg => ResourceManager.GetString("CommandProcessor_CommandKeyVsNameConflictMsg", resourceCulture);

        internal static string CommandProcessor_CommandKeyWhitespaceErrorMsg => ResourceManager.GetString("CommandProcessor_CommandKeyWhitespaceErrorMsg", resourceCulture);

        internal static string CommandProcessor_CommandNameConflictMsg => ResourceManager.GetString("CommandProcessor_CommandNameConflictMsg", resourceCulture);

        internal static string CommandProcessor_CommandNameVsKeyConflictMsg => ResourceManager.GetString("CommandProcessor_CommandNameVsKeyConflictMsg", resourceCulture);

        internal static string CommandProcessor_CommandNameWhitespaceErrorMsg => ResourceManager.GetString("CommandProcessor_CommandNameWhitespaceErrorMsg", resourceCulture);

        internal static string DropFeatureCodeEditControl_EditFeatureCode => ResourceManager.GetString("DropFeatureCodeEditControl_EditFeatureCode", resourceCulture);

        /// <summary>
        /// Line weight entries stand in text order of their names, so Line_Weight_100 comes before
        /// Line_Weight_13. The number in each name is only part of its key, and new entries placed
        /// by name order keep the list easy to search.
        /// </summary>
        internal static string Line_Weight_0 => ResourceManager.GetString("Line_Weight_0", resourceCulture);

        internal static string Line_Weight_100 => ResourceManager.GetString("Line_Weight_100", resourceCulture);

        internal static string Line_Weight_106 => ResourceManager.GetString("Line_Weight_106", resourceCulture);

        internal static string Line_Weight_120 => ResourceManager.GetString("Line_Weight_120", resourceCulture);

        internal static string Line_Weight_13 => ResourceManager.GetString("Line_Weight_13", resourceCulture);

        internal static string Line_Weight_140 => ResourceManager.GetString("Line_Weight_140", resourceCulture);

        internal static string Line_Weight_15 => ResourceManager.GetString("Line_Weight_15", resourceCulture);

        internal static string Line_Weight_158 => ResourceManager.GetString("Line_Weight_158", resourceCulture);

        internal static string Line_Weight_18 => ResourceManager.GetString("Line_Weight_18", resourceCulture);

        internal static string Line_Weight_20 => ResourceManager.GetString("Line_Weight_20", resourceCulture);

        internal static string Line_Weight_200 => ResourceManager.GetString("Line_Weight_200", resourceCulture);

        internal static string Line_Weight_211 => ResourceManager.GetString("Line_Weight_211", resourceCulture);

        internal static string Line_Weight_25 => ResourceManager.GetString("Line_Weight_25", resourceCulture);

        internal static string Line_Weight_30 => ResourceManager.GetString("Line_Weight_30", resourceCulture);

        internal static string Line_Weight_35 => ResourceManager.GetString("Line_Weight_35", resourceCulture);

        internal static string Line_Weight_40 => ResourceManager.GetString("Line_Weight_40", resourceCulture);

        internal static string Line_Weight_5 => ResourceManager.GetString("Line_Weight_5", resourceCulture);

        internal static string Line_Weight_50 => ResourceManager.GetString("Line_Weight_50", resourceCulture);

        internal static string Line_Weight_53 => ResourceManager.GetString("Line_Weight_53", resourceCulture);

        internal static string Line_Weight_60 => ResourceManager.GetString("Line_Weight_60", resourceCulture);

        internal static string Line_Weight_70 => ResourceManager.GetString("Line_Weight_70", resourceCulture);

        internal static string Line_Weight_80 => ResourceManager.GetString("Line_Weight_80", resourceCulture);

        internal static string Line_Weight_9 => ResourceManager.GetString("Line_Weight_9", resourceCulture);

        internal static string Line_Weight_90 => ResourceManager.GetString("Line_Weight_90", resourceCulture);

        internal static string NoHardwareKeyError => ResourceManager.GetString("NoHardwareKeyError", resourceCulture);

        internal static string SubCommandRegistrationMissing => ResourceManager.GetString("SubCommandRegistrationMissing", resourceCulture);
    }
}
