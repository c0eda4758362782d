/*
 * Turns resource keys into UI text for the current UI culture: clipboard errors, menu and dialog
 * labels, spell-check messages, tooltips and window titles. Each public property passes a fixed
 * key to GetString, which asks GetStringResourceManager for the one shared ResourceManager and
 * looks the key up. The manager is created on the first lookup and stored in a static field, and
 * that field is the only state the class keeps. Looked-up text is not cached here, so each
 * property read does a fresh lookup. No call order is needed, because whichever property is read
 * first creates the manager.
 */
using System;
using System.Reflection;
using System.Resources;

namespace Bentley.DgnPlatform
    {
    /// <summary>
    /// Being static and internal, the class has no instances and can only be used inside its own
    /// assembly. The public properties are grouped by key prefix (ClipboardError, ClipboardSummary,
    /// ItemLabel, ModelName, SpellEngineError, SpellEngineMessage, ToolTip, WindowTitle). Their
    /// order has no effect on lookups, because each one names its key directly.
    /// </summary>
    internal static class DgnDisplayUIStrings
        {
        /// <summary>
        /// Holds the manager that all properties share. It is null until GetStringResourceManager
        /// first runs and is never reset or replaced after a non-null value is stored, except by a
        /// second first-time assignment during a concurrent first call.
        /// </summary>
        private static ResourceManager s_localizableStringResMgr;

        /// <summary>
        /// Creates the manager lazily: the first call builds and stores it, and later calls return
        /// the stored one. There is no lock, so two threads making their first lookup together may
        /// each build a manager, and the field keeps whichever is assigned last. Both are built
        /// from the same base name and assembly, so they look up the same resources.
        /// </summary>
        private static ResourceManager GetStringResourceManager ()
            {
            // The null test is what makes creation happen once per stored value; without it every
            // string lookup would build a new ResourceManager and lose the resource sets that the
            // manager has already loaded.
            if ( null == s_localizableStringResMgr )
                {
                // GetExecutingAssembly returns the assembly that contains this code, not the
                // caller's, so the strings are always read from this assembly and the satellite
                // assemblies named after it.
                Assembly runningAssembly = Assembly.GetExecutingAssembly();
                // The neutral resources have to be embedded under the manifest name
                // LocalizableStrings.resources, with no namespace prefix, for this base name to
                // find them. If no resource set can be found at all, ResourceManager.GetString
                // throws MissingManifestResourceException, so that case surfaces as an exception
                // rather than as the marker string built below.
                s_localizableStringResMgr = new ResourceManager ("LocalizableStrings", runningAssembly);
                }
            // The same instance is returned on every call after creation, so any resource sets the
            // manager loads are reused by all later lookups.
            return s_localizableStringResMgr;
            }

        /// <summary>
        /// Used by every property getter, and it is the only place a lookup happens.
        /// ResourceManager.GetString with no culture argument uses the thread's CurrentUICulture
        /// and falls back from a specific culture to its neutral parent and then to the neutral
        /// resources. For example, with UI culture de-AT the key is tried in de-AT, then de, then
        /// the embedded neutral set.
        /// </summary>
        private static System.String GetString (string key)
            {
            // A missing string is reported by returning a marker string, like XX-{key}-XX,
            // rather than by throwing an exception.
            string s = GetStringResourceManager().GetString (key);
            // GetString returns null only when no culture in the fallback chain has the key. A key
            // that is present with an empty value is not null, so it is returned as it stands,
            // without the marker.
            if (null != s)
                {
                // The found text is returned exactly as stored, with no trimming or formatting.
                return s;
                }
            // The key is passed as a format argument, not as the format string, so braces inside a
            // key are copied literally. Example: if ItemLabel_Bold is missing from every culture,
            // the result is XX-ItemLabel_Bold-XX.
            return string.Format ("XX-{0}-XX", key);
            }

        /// <summary>
        /// The body is empty, but declaring a static constructor explicitly keeps the type from
        /// being marked beforefieldinit, so type initialization happens at the first access to a
        /// static member. The cache field needs no code here because static reference fields start
        /// as null.
        /// </summary>
        static DgnDisplayUIStrings ()
            {
            }

        /// <summary>
        /// The ClipboardError getters pass string literals that match their property names, and the
        /// key must match the resource entry exactly. ResourceManager.IgnoreCase is left at its
        /// default of false, so a difference in letter case also gives the marker string.
        /// </summary>
        public static string ClipboardError_CannotAccessClipboardData { get {
            return GetString("ClipboardError_CannotAccessClipboardData");
            }}
        public static string ClipboardError_CannotAllocateClipboardData { get {
            return GetString("ClipboardError_CannotAllocateClipboardData");
            }}
        public static string ClipboardError_CannotCleanUpTempPath { get {
            return GetString("ClipboardError_CannotCleanUpTempPath");
            }}
        public static string ClipboardError_CannotCloneElement { get {
            return GetString("ClipboardError_CannotCloneElement");
            }}
        public static string ClipboardError_CannotCreateDefaultModel { get {
            return GetString("ClipboardError_CannotCreateDefaultModel");
            }}
        public static string ClipboardError_CannotCreateElement { get {
            return GetString("ClipboardError_CannotCreateElement");
            }}
        public static string ClipboardError_CannotCreateTempDocument { get {
            return GetString("ClipboardError_CannotCreateTempDocument");
            }}
        public static string ClipboardError_CannotCreateTempFile { get {
            return GetString("ClipboardError_CannotCreateTempFile");
            }}
        public static string ClipboardError_CannotFillDefaultModel { get {
            return GetString("ClipboardError_CannotFillDefaultModel");
            }}
        /// <summary>
        /// Like every getter here, this one runs a lookup each time it is read. Two reads on either
        /// side of a change to CurrentUICulture can therefore return text in different languages.
        /// </summary>
        public static string ClipboardError_CannotGetClipboardData { get {
            return GetString("ClipboardError_CannotGetClipboardData");
            }}
        public static string ClipboardError_CannotGetFirstGraphicElement { get {
            return GetString("ClipboardError_CannotGetFirstGraphicElement");
            }}
        public static string ClipboardError_CannotInitializeFile { get {
            return GetString("ClipboardError_CannotInitializeFile");
            }}
        public static string ClipboardError_CannotLoadDefaultModel { get {
            return GetString("ClipboardError_CannotLoadDefaultModel");
            }}
        public static string ClipboardError_CannotLoadTempFile { get {
            return GetString("ClipboardError_CannotLoadTempFile");
            }}
        public static string ClipboardError_CannotOpenClipboard { get {
            return GetString("ClipboardError_CannotOpenClipboard");
            }}
        public static string ClipboardError_CannotOpenTempDocument { get {
            return GetString("ClipboardError_CannotOpenTempDocument");
            }}
        public static string ClipboardError_CannotOpenTempFile { get {
            return GetString("ClipboardError_CannotOpenTempFile");
            }}
        public static string ClipboardError_CannotRegisterElementFormat { get {
            return GetString("ClipboardError_CannotRegisterElementFormat");
            }}
        public static string ClipboardError_CannotSetClipboardData { get {
            return GetString("ClipboardError_CannotSetClipboardData");
            }}
        public static string ClipboardError_CannotWriteTempFile { get {
            return GetString("ClipboardError_CannotWriteTempFile");
            }}
        /// <summary>
        /// A key that is spelled wrongly in a literal still compiles. The mistake shows up only at
        /// run time, as the XX-…-XX marker in place of the message.
        /// </summary>
        public static string ClipboardError_DefaultModelHasNoGraphicElements { get {
            return GetString("ClipboardError_DefaultModelHasNoGraphicElements");
            }}
        public static string ClipboardError_FirstElementIsInvalid { get {
            return GetString("ClipboardError_FirstElementIsInvalid");
            }}
        public static string ClipboardError_FirstElementIsNotText { get {
            return GetString("ClipboardError_FirstElementIsNotText");
            }}
        /// <summary>
        /// This getter only supplies text. It catches and inspects no exception itself, so any
        /// exception details have to be combined with this text by the caller.
        /// </summary>
        public static string ClipboardError_GenericCOMException { get {
            return GetString("ClipboardError_GenericCOMException");
            }}
        public static string ClipboardError_NoDefaultModelInTempFile { get {
            return GetString("ClipboardError_NoDefaultModelInTempFile");
            }}
        public static string ClipboardError_TempFileDoesNotExist { get {
            return GetString("ClipboardError_TempFileDoesNotExist");
            }}
        /// <summary>
        /// This is the last ClipboardError key. Keys within a group are independent entries, and
        /// the shared prefix does not make the manager load or check them together.
        /// </summary>
        public static string ClipboardError_TempPathNotDefined { get {
            return GetString("ClipboardError_TempPathNotDefined");
            }}

        /// <summary>
        /// The ClipboardSummary keys are separate entries from the ClipboardError keys. A caller
        /// that shows a summary together with a detail message reads two properties, which are two
        /// lookups, and either one can fall back to its marker on its own.
        /// </summary>
        public static string ClipboardSummary_CutCopyElementError { get {
            return GetString("ClipboardSummary_CutCopyElementError");
            }}
        public static string ClipboardSummary_CutCopyGenericError { get {
            return GetString("ClipboardSummary_CutCopyGenericError");
            }}
        public static string ClipboardSummary_PasteElementError { get {
            return GetString("ClipboardSummary_PasteElementError");
            }}
        public static string ClipboardSummary_PasteGenericError { get {
            return GetString("ClipboardSummary_PasteGenericError");
            }}

        /// <summary>
        /// ItemLabel is the largest group. An underscore in a key is just a character of the name:
        /// the whole literal is matched as one key, and ResourceManager does no lookup by hierarchy
        /// or prefix.
        /// </summary>
        public static string ItemLabel_Add { get {
            return GetString("ItemLabel_Add");
            }}
        public static string ItemLabel_AddToFavoriteSymbols { get {
            return GetString("ItemLabel_AddToFavoriteSymbols");
            }}
        public static string ItemLabel_AutoStackFraction { get {
            return GetString("ItemLabel_AutoStackFraction");
            }}
        public static string ItemLabel_Bold { get {
            return GetString("ItemLabel_Bold");
            }}
        public static string ItemLabel_BookColor { get {
            return GetString("ItemLabel_BookColor");
            }}
        public static string ItemLabel_ByCell { get {
            return GetString("ItemLabel_ByCell");
            }}
        public static string ItemLabel_ByLevel { get {
            return GetString("ItemLabel_ByLevel");
            }}
        public static string ItemLabel_Cancel { get {
            return GetString("ItemLabel_Cancel");
            }}
        public static string ItemLabel_ChangeCase { get {
            return GetString("ItemLabel_ChangeCase");
            }}
        /// <summary>
        /// The ChangeCase variants are four separate keys next to ItemLabel_ChangeCase. A missing
        /// variant does not fall back to the parent key's text; it gives its own marker string.
        /// </summary>
        public static string ItemLabel_ChangeCase_AllLower { get {
            return GetString("ItemLabel_ChangeCase_AllLower");
            }}
        public static string ItemLabel_ChangeCase_AllUpper { get {
            return GetString("ItemLabel_ChangeCase_AllUpper");
            }}
        public static string ItemLabel_ChangeCase_FirstCapital { get {
            return GetString("ItemLabel_ChangeCase_FirstCapital");
            }}
        public static string ItemLabel_ChangeCase_Title { get {
            return GetString("ItemLabel_ChangeCase_Title");
            }}
        public static string ItemLabel_Close { get {
            return GetString("ItemLabel_Close");
            }}
        public static string ItemLabel_ColorPicker { get {
            return GetString("ItemLabel_ColorPicker");
            }}
        public static string ItemLabel_Copy { get {
            return GetString("ItemLabel_Copy");
            }}
        public static string ItemLabel_CustomTabStops { get {
            return GetString("ItemLabel_CustomTabStops");
            }}
        public static string ItemLabel_Cut { get {
            return GetString("ItemLabel_Cut");
            }}
        public static string ItemLabel_Defaults { get {
            return GetString("ItemLabel_Defaults");
            }}
        public static string ItemLabel_DescenderJustification { get {
            return GetString("ItemLabel_DescenderJustification");
            }}
        public static string ItemLabel_DisplayOptions { get {
            return GetString("ItemLabel_DisplayOptions");
            }}
        public static string ItemLabel_DisplayOptions_Ruler { get {
            return GetString("ItemLabel_DisplayOptions_Ruler");
            }}
        public static string ItemLabel_DisplayOptions_WhiteSpace { get {
            return GetString("ItemLabel_DisplayOptions_WhiteSpace");
            }}
        public static string ItemLabel_EdfJustification { get {
            return GetString("ItemLabel_EdfJustification");
            }}
        public static string ItemLabel_EdfJustification_Center { get {
            return GetString("ItemLabel_EdfJustification_Center");
            }}
        public static string ItemLabel_EdfJustification_Left { get {
            return GetString("ItemLabel_EdfJustification_Left");
            }}
        public static string ItemLabel_EdfJustification_Right { get {
            return GetString("ItemLabel_EdfJustification_Right");
            }}
        public static string ItemLabel_EdfLength { get {
            return GetString("ItemLabel_EdfLength");
            }}
        public static string ItemLabel_EdfResize { get {
            return GetString("ItemLabel_EdfResize");
            }}
        public static string ItemLabel_EdfTrim { get {
            return GetString("ItemLabel_EdfTrim");
            }}
        public static string ItemLabel_EdfValue { get {
            return GetString("ItemLabel_EdfValue");
            }}
        public static string ItemLabel_EditEdf { get {
            return GetString("ItemLabel_EditEdf");
            }}
        public static string ItemLabel_EditField { get {
            return GetString("ItemLabel_EditField");
            }}
        public static string ItemLabel_EditorPreferences { get {
            return GetString("ItemLabel_EditorPreferences");
            }}
        public static string ItemLabel_EditStackedFraction { get {
            return GetString("ItemLabel_EditStackedFraction");
            }}
        public static string ItemLabel_EnableWordWrapping { get {
            return GetString("ItemLabel_EnableWordWrapping");
            }}
        public static string ItemLabel_FavoriteSymbolCodePoint { get {
            return GetString("ItemLabel_FavoriteSymbolCodePoint");
            }}
        public static string ItemLabel_FavoriteSymbolDescription { get {
            return GetString("ItemLabel_FavoriteSymbolDescription");
            }}
        public static string ItemLabel_FavoriteSymbolFont { get {
            return GetString("ItemLabel_FavoriteSymbolFont");
            }}
        /// <summary>
        /// The FractionAlignment entries, like the FractionType and FractionNumerator/Denominator
        /// entries after them, are separate keys. A culture can translate some of them and leave
        /// the others to the neutral fallback.
        /// </summary>
        public static string ItemLabel_FractionAlignment { get {
            return GetString("ItemLabel_FractionAlignment");
            }}
        public static string ItemLabel_FractionAlignment_Bottom { get {
            return GetString("ItemLabel_FractionAlignment_Bottom");
            }}
        public static string ItemLabel_FractionAlignment_Middle { get {
            return GetString("ItemLabel_FractionAlignment_Middle");
            }}
        public static string ItemLabel_FractionAlignment_Top { get {
            return GetString("ItemLabel_FractionAlignment_Top");
            }}
        public static string ItemLabel_FractionDenominator { get {
            return GetString("ItemLabel_FractionDenominator");
            }}
        public static string ItemLabel_FractionNumerator { get {
            return GetString("ItemLabel_FractionNumerator");
            }}
        public static string ItemLabel_FractionType { get {
            return GetString("ItemLabel_FractionType");
            }}
        public static string ItemLabel_FractionType_Diagonal { get {
            return GetString("ItemLabel_FractionType_Diagonal");
            }}
        public static string ItemLabel_FractionType_NoBar { get {
            return GetString("ItemLabel_FractionType_NoBar");
            }}
        public static string ItemLabel_FractionType_Normal { get {
            return GetString("ItemLabel_FractionType_Normal");
            }}
        /// <summary>
        /// This entry sits after the Fraction entries, out of alphabetical order. Since each getter
        /// names its key directly, the order of declaration changes nothing.
        /// </summary>
        public static string ItemLabel_FirstLineIndent { get {
            return GetString("ItemLabel_FirstLineIndent");
            }}
        public static string ItemLabel_Font { get {
            return GetString("ItemLabel_Font");
            }}
        /// <summary>
        /// The WUs and Pts font-height labels are two distinct keys, each paired with a tooltip key
        /// of the same suffix further down; renaming one side does not rename the other.
        /// </summary>
        public static string ItemLabel_FontHeightInWUs { get {
            return GetString("ItemLabel_FontHeightInWUs");
            }}
        public static string ItemLabel_FontHeightInPts { get {
            return GetString("ItemLabel_FontHeightInPts");
            }}
        public static string ItemLabel_HangingIndent { get {
            return GetString("ItemLabel_HangingIndent");
            }}
        public static string ItemLabel_Indentation { get {
            return GetString("ItemLabel_Indentation");
            }}
        public static string ItemLabel_IndentationSettings { get {
            return GetString("ItemLabel_IndentationSettings");
            }}
        public static string ItemLabel_IndexColor { get {
            return GetString("ItemLabel_IndexColor");
            }}
        public static string ItemLabel_InputDirection { get {
            return GetString("ItemLabel_InputDirection");
            }}
        public static string ItemLabel_InputDirection_LeftToRight { get {
            return GetString("ItemLabel_InputDirection_LeftToRight");
            }}
        public static string ItemLabel_InputDirection_RightToLeft { get {
            return GetString("ItemLabel_InputDirection_RightToLeft");
            }}
        public static string ItemLabel_InputDirection_Vertical { get {
            return GetString("ItemLabel_InputDirection_Vertical");
            }}
        public static string ItemLabel_InsertEdf { get {
            return GetString("ItemLabel_InsertEdf");
            }}
        public static string ItemLabel_InsertFavorite { get {
            return GetString("ItemLabel_InsertFavorite");
            }}
        public static string ItemLabel_InsertField { get {
            return GetString("ItemLabel_InsertField");
            }}
        public static string ItemLabel_InsertStackedFraction { get {
            return GetString("ItemLabel_InsertStackedFraction");
            }}
        public static string ItemLabel_InsertSymbol { get {
            return GetString("ItemLabel_InsertSymbol");
            }}
        public static string ItemLabel_Italic { get {
            return GetString("ItemLabel_Italic");
            }}
        public static string ItemLabel_Justification { get {
            return GetString("ItemLabel_Justification");
            }}
        public static string ItemLabel_List { get {
            return GetString("ItemLabel_List");
            }}
        public static string ItemLabel_MakeEdf { get {
            return GetString("ItemLabel_MakeEdf");
            }}
        public static string ItemLabel_MakeStackedFraction { get {
            return GetString("ItemLabel_MakeStackedFraction");
            }}
        public static string ItemLabel_MarginJustificationLabel { get {
            return GetString("ItemLabel_MarginJustificationLabel");
            }}
        public static string ItemLabel_Mixed { get {
            return GetString("ItemLabel_Mixed");
            }}
        public static string ItemLabel_OK { get {
            return GetString("ItemLabel_OK");
            }}
        public static string ItemLabel_Paste { get {
            return GetString("ItemLabel_Paste");
            }}
        public static string ItemLabel_PasteUnformatted { get {
            return GetString("ItemLabel_PasteUnformatted");
            }}
        /// <summary>
        /// The Progress entries are individual labels looked up one by one; no lookup here
        /// retrieves or builds a set of them.
        /// </summary>
        public static string ItemLabel_Progress_Cancelling { get {
            return GetString("ItemLabel_Progress_Cancelling");
            }}
        public static string ItemLabel_Progress_CurrentTask { get {
            return GetString("ItemLabel_Progress_CurrentTask");
            }}
        public static string ItemLabel_Progress_File { get {
            return GetString("ItemLabel_Progress_File");
            }}
        public static string ItemLabel_Progress_Model { get {
            return GetString("ItemLabel_Progress_Model");
            }}
        public static string ItemLabel_Progress_OverallProgress { get {
            return GetString("ItemLabel_Progress_OverallProgress");
            }}
        /// <summary>
        /// The Format entry is returned as raw text. Any placeholders in it are left unfilled here,
        /// and the placeholder count in a translation is not checked, so filling them is entirely
        /// up to the caller.
        /// </summary>
        public static string ItemLabel_Progress_OverallProgressFormat { get {
            return GetString("ItemLabel_Progress_OverallProgressFormat");
            }}
        public static string ItemLabel_Remove { get {
            return GetString("ItemLabel_Remove");
            }}
        public static string ItemLabel_RemoveAll { get {
            return GetString("ItemLabel_RemoveAll");
            }}
        public static string ItemLabel_RemoveFromFavoriteSymbols { get {
            return GetString("ItemLabel_RemoveFromFavoriteSymbols");
            }}
        public static string ItemLabel_RemoveWordWrapping { get {
            return GetString("ItemLabel_RemoveWordWrapping");
            }}
        public static string ItemLabel_RestoreDefaults { get {
            return GetString("ItemLabel_RestoreDefaults");
            }}
        public static string ItemLabel_RevertToStyle { get {
            return GetString("ItemLabel_RevertToStyle");
            }}
        public static string ItemLabel_ShowAll { get {
            return GetString("ItemLabel_ShowAll");
            }}
        public static string ItemLabel_ShowHideTools { get {
            return GetString("ItemLabel_ShowHideTools");
            }}
        /// <summary>
        /// The SpellCheck labels cover the dialog's actions and messages under one prefix. Each one
        /// is still a lookup of its own, and the group shares nothing but the cached manager.
        /// </summary>
        public static string ItemLabel_SpellCheck { get {
            return GetString("ItemLabel_SpellCheck");
            }}
        public static string ItemLabel_SpellCheck_AddToDictionary { get {
            return GetString("ItemLabel_SpellCheck_AddToDictionary");
            }}
        public static string ItemLabel_SpellCheck_BadWord { get {
            return GetString("ItemLabel_SpellCheck_BadWord");
            }}
        public static string ItemLabel_SpellCheck_Change { get {
            return GetString("ItemLabel_SpellCheck_Change");
            }}
        public static string ItemLabel_SpellCheck_ChangeAll { get {
            return GetString("ItemLabel_SpellCheck_ChangeAll");
            }}
        public static string ItemLabel_SpellCheck_Completed { get {
            return GetString("ItemLabel_SpellCheck_Completed");
            }}
        public static string ItemLabel_SpellCheck_Ignore { get {
            return GetString("ItemLabel_SpellCheck_Ignore");
            }}
        public static string ItemLabel_SpellCheck_IgnoreAll { get {
            return GetString("ItemLabel_SpellCheck_IgnoreAll");
            }}
        public static string ItemLabel_SpellCheck_NewWord { get {
            return GetString("ItemLabel_SpellCheck_NewWord");
            }}
        public static string ItemLabel_SpellCheck_ManageDictionary { get {
            return GetString("ItemLabel_SpellCheck_ManageDictionary");
            }}
        public static string ItemLabel_SpellCheck_RemoveWord { get {
            return GetString("ItemLabel_SpellCheck_RemoveWord");
            }}
        public static string ItemLabel_SpellCheck_RemoveAllWords { get {
            return GetString("ItemLabel_SpellCheck_RemoveAllWords");
            }}
        public static string ItemLabel_SpellCheck_RepeatedWord { get {
            return GetString("ItemLabel_SpellCheck_RepeatedWord");
            }}
        public static string ItemLabel_SpellCheck_UserDictionaryFilePath { get {
            return GetString("ItemLabel_SpellCheck_UserDictionaryFilePath");
            }}
        public static string ItemLabel_StyleNone { get {
            return GetString("ItemLabel_StyleNone");
            }}
        public static string ItemLabel_SymbolEscapeSequence { get {
            return GetString("ItemLabel_SymbolEscapeSequence");
            }}
        public static string ItemLabel_SymbolNoUnicodeData { get {
            return GetString("ItemLabel_SymbolNoUnicodeData");
            }}
        public static string ItemLabel_SymbolUnicodeDescription { get {
            return GetString("ItemLabel_SymbolUnicodeDescription");
            }}
        /// <summary>
        /// Both symbol Format entries come back as unfilled text, the same as the progress format
        /// above, so any arguments have to be supplied where the text is used.
        /// </summary>
        public static string ItemLabel_SymbolUnicodeDescriptionFormat { get {
            return GetString("ItemLabel_SymbolUnicodeDescriptionFormat");
            }}
        public static string ItemLabel_SymbolUnicodeNoDescriptionFormat { get {
            return GetString("ItemLabel_SymbolUnicodeNoDescriptionFormat");
            }}
        public static string ItemLabel_TextStyle { get {
            return GetString("ItemLabel_TextStyle");
            }}
        public static string ItemLabel_TextStyleBrowse { get {
            return GetString("ItemLabel_TextStyleBrowse");
            }}
        public static string ItemLabel_TextStyleRevert { get {
            return GetString("ItemLabel_TextStyleRevert");
            }}
        public static string ItemLabel_TrueColor { get {
            return GetString("ItemLabel_TrueColor");
            }}
        public static string ItemLabel_Underline { get {
            return GetString("ItemLabel_Underline");
            }}

        /// <summary>
        /// The model name is read in the current UI culture at the moment of access. Reading it
        /// under different cultures therefore gives different strings for the same model.
        /// </summary>
        public static string ModelName_ClipboardModel { get {
            return GetString("ModelName_ClipboardModel");
            }}

        /// <summary>
        /// The SpellEngineError entries come in full and Brief pairs with separate keys. A culture
        /// may define one member of a pair without the other, and then only the missing member
        /// shows the marker.
        /// </summary>
        public static string SpellEngineError_CannotWriteUserDictionary { get {
            return GetString("SpellEngineError_CannotWriteUserDictionary");
            }}
        public static string SpellEngineError_MissingRequiredFile { get {
            return GetString("SpellEngineError_MissingRequiredFile");
            }}
        public static string SpellEngineError_MissingRequiredFileBrief { get {
            return GetString("SpellEngineError_MissingRequiredFileBrief");
            }}
        public static string SpellEngineError_OldDictionaryBlocking { get {
            return GetString("SpellEngineError_OldDictionaryBlocking");
            }}
        public static string SpellEngineError_OldDictionaryBlockingBrief { get {
            return GetString("SpellEngineError_OldDictionaryBlockingBrief");
            }}

        /// <summary>
        /// The SpellEngineMessage pair follows the same full and Brief pattern as the error pair
        /// above. Each member is its own resource entry with its own fallback.
        /// </summary>
        public static string SpellEngineMessage_OldDictionaryArchived { get {
            return GetString("SpellEngineMessage_OldDictionaryArchived");
            }}
        public static string SpellEngineMessage_OldDictionaryArchivedBrief { get {
            return GetString("SpellEngineMessage_OldDictionaryArchivedBrief");
            }}

        /// <summary>
        /// The ToolTip getters work like the label getters. Several tooltip keys share a suffix
        /// with an ItemLabel key, such as Bold, Italic and InsertSymbol, but these are different
        /// entries and fall back separately.
        /// </summary>
        public static string ToolTip_Bold { get {
            return GetString("ToolTip_Bold");
            }}
        public static string ToolTip_Bold_InvalidFontType { get {
            return GetString("ToolTip_Bold_InvalidFontType");
            }}
        public static string ToolTip_ColorPicker { get {
            return GetString("ToolTip_ColorPicker");
            }}
        public static string ToolTip_ContextMenuEditEdf { get {
            return GetString("ToolTip_ContextMenuEditEdf");
            }}
        public static string ToolTip_ContextMenuEditField { get {
            return GetString("ToolTip_ContextMenuEditField");
            }}
        public static string ToolTip_ContextMenuEditStackedFraction { get {
            return GetString("ToolTip_ContextMenuEditStackedFraction");
            }}
        public static string ToolTip_ContextMenuInsertEdf { get {
            return GetString("ToolTip_ContextMenuInsertEdf");
            }}
        public static string ToolTip_ContextMenuInsertField { get {
            return GetString("ToolTip_ContextMenuInsertField");
            }}
        public static string ToolTip_ContextMenuInsertStackedFraction { get {
            return GetString("ToolTip_ContextMenuInsertStackedFraction");
            }}
        public static string ToolTip_ContextMenuMakeEdf { get {
            return GetString("ToolTip_ContextMenuMakeEdf");
            }}
        public static string ToolTip_ContextMenuMakeStackedFraction { get {
            return GetString("ToolTip_ContextMenuMakeStackedFraction");
            }}
        /// <summary>
        /// These EdfError tooltips only supply message text. No value is validated in this class,
        /// so the rule each message describes has to be enforced by the caller that shows it.
        /// </summary>
        public static string ToolTip_EdfError_LengthFormat { get {
            return GetString("ToolTip_EdfError_LengthFormat");
            }}
        public static string ToolTip_EdfError_ValueLength { get {
            return GetString("ToolTip_EdfError_ValueLength");
            }}
        public static string ToolTip_FavoriteSymbolError_DescriptionRequired { get {
            return GetString("ToolTip_FavoriteSymbolError_DescriptionRequired");
            }}
        public static string ToolTip_FontHeightInWUs { get {
            return GetString("ToolTip_FontHeightInWUs");
            }}
        public static string ToolTip_FontHeightInPts { get {
            return GetString("ToolTip_FontHeightInPts");
            }}
        public static string ToolTip_FontPicker { get {
            return GetString("ToolTip_FontPicker");
            }}
        public static string ToolTip_FractionError_FieldCannotBeEmpty { get {
            return GetString("ToolTip_FractionError_FieldCannotBeEmpty");
            }}
        /// <summary>
        /// ZeroExclusive and ZeroInclusive are two separate keys; the caller picks which message to
        /// show, and this getter applies no rule about zero.
        /// </summary>
        public static string ToolTip_IndentationError_NumberFormatZeroExclusive { get {
            return GetString("ToolTip_IndentationError_NumberFormatZeroExclusive");
            }}
        public static string ToolTip_IndentationError_NumberFormatZeroInclusive { get {
            return GetString("ToolTip_IndentationError_NumberFormatZeroInclusive");
            }}
        public static string ToolTip_InsertFavorite { get {
            return GetString("ToolTip_InsertFavorite");
            }}
        public static string ToolTip_InsertField { get {
            return GetString("ToolTip_InsertField");
            }}
        public static string ToolTip_InsertSymbol { get {
            return GetString("ToolTip_InsertSymbol");
            }}
        public static string ToolTip_Italic { get {
            return GetString("ToolTip_Italic");
            }}
        public static string ToolTip_Justification { get {
            return GetString("ToolTip_Justification");
            }}
        /// <summary>
        /// The Justification tooltips are twelve keys, formed from four vertical names (Baseline,
        /// Descender, Middle, Top) and three horizontal names (Left, Center, Right). Each
        /// combination is a separate literal, so adding a position means adding a new getter and a
        /// new resource entry.
        /// </summary>
        public static string ToolTip_JustificationBaselineCenter { get {
            return GetString("ToolTip_JustificationBaselineCenter");
            }}
        public static string ToolTip_JustificationBaselineLeft { get {
            return GetString("ToolTip_JustificationBaselineLeft");
            }}
        public static string ToolTip_JustificationBaselineRight { get {
            return GetString("ToolTip_JustificationBaselineRight");
            }}
        public static string ToolTip_JustificationDescenderCenter { get {
            return GetString("ToolTip_JustificationDescenderCenter");
            }}
        public static string ToolTip_JustificationDescenderLeft { get {
            return GetString("ToolTip_JustificationDescenderLeft");
            }}
        public static string ToolTip_JustificationDescenderRight { get {
            return GetString("ToolTip_JustificationDescenderRight");
            }}
        public static string ToolTip_JustificationMiddleCenter { get {
            return GetString("ToolTip_JustificationMiddleCenter");
            }}
        public static string ToolTip_JustificationMiddleLeft { get {
            return GetString("ToolTip_JustificationMiddleLeft");
            }}
        public static string ToolTip_JustificationMiddleRight { get {
            return GetString("ToolTip_JustificationMiddleRight");
            }}
        public static string ToolTip_JustificationTopCenter { get {
            return GetString("ToolTip_JustificationTopCenter");
            }}
        public static string ToolTip_JustificationTopLeft { get {
            return GetString("ToolTip_JustificationTopLeft");
            }}
        public static string ToolTip_JustificationTopRight { get {
            return GetString("ToolTip_JustificationTopRight");
            }}
        public static string ToolTip_NoFractionSyntax { get {
            return GetString("ToolTip_NoFractionSyntax");
            }}
        public static string ToolTip_NoPlainTextClipboardFormats { get {
            return GetString("ToolTip_NoPlainTextClipboardFormats");
            }}
        public static string ToolTip_NoRecognizedClipboardFormats { get {
            return GetString("ToolTip_NoRecognizedClipboardFormats");
            }}
        public static string ToolTip_NoSelectionRange { get {
            return GetString("ToolTip_NoSelectionRange");
            }}
        public static string ToolTip_NoText { get {
            return GetString("ToolTip_NoText");
            }}
        /// <summary>
        /// The Ruler tooltips are four independent keys. Nothing here connects them to the
        /// ItemLabel indent labels that have similar names.
        /// </summary>
        public static string ToolTip_Ruler_FirstLineIndent { get {
            return GetString("ToolTip_Ruler_FirstLineIndent");
            }}
        public static string ToolTip_Ruler_HangingIndent { get {
            return GetString("ToolTip_Ruler_HangingIndent");
            }}
        public static string ToolTip_Ruler_TabStop { get {
            return GetString("ToolTip_Ruler_TabStop");
            }}
        public static string ToolTip_Ruler_WordWrap { get {
            return GetString("ToolTip_Ruler_WordWrap");
            }}
        public static string ToolTip_SpellCheck { get {
            return GetString("ToolTip_SpellCheck");
            }}
        public static string ToolTip_SpellCheck_NoUserDictionary { get {
            return GetString("ToolTip_SpellCheck_NoUserDictionary");
            }}
        public static string ToolTip_TextStyleBrowse { get {
            return GetString("ToolTip_TextStyleBrowse");
            }}
        public static string ToolTip_TextStylePicker { get {
            return GetString("ToolTip_TextStylePicker");
            }}
        public static string ToolTip_TextStyleRevert { get {
            return GetString("ToolTip_TextStyleRevert");
            }}
        /// <summary>
        /// The two TextStyleRevert variants are separate keys from ToolTip_TextStyleRevert, so a
        /// caller switching between them switches between three independent lookups.
        /// </summary>
        public static string ToolTip_TextStyleRevert_NotDifferent { get {
            return GetString("ToolTip_TextStyleRevert_NotDifferent");
            }}
        public static string ToolTip_TextStyleRevert_NotNamed { get {
            return GetString("ToolTip_TextStyleRevert_NotNamed");
            }}
        public static string ToolTip_Underline { get {
            return GetString("ToolTip_Underline");
            }}
        
        /// <summary>
        /// The WindowTitle getters give dialog captions. The modal editors have separate Add/Edit
        /// or Edit/Insert keys, so each mode's title can be translated on its own.
        /// </summary>
        public static string WindowTitle_IndentationEditor { get {
            return GetString("WindowTitle_IndentationEditor");
            }}
        public static string WindowTitle_ModalFavoriteSymbolEditor_Add { get {
            return GetString("WindowTitle_ModalFavoriteSymbolEditor_Add");
            }}
        public static string WindowTitle_ModalFavoriteSymbolEditor_Edit { get {
            return GetString("WindowTitle_ModalFavoriteSymbolEditor_Edit");
            }}
        public static string WindowTitle_ModalEdfEditor_Edit { get {
            return GetString("WindowTitle_ModalEdfEditor_Edit");
            }}
        public static string WindowTitle_ModalEdfEditor_Insert { get {
            return GetString("WindowTitle_ModalEdfEditor_Insert");
            }}
        public static string WindowTitle_ModalFractionEditor_Edit { get {
            return GetString("WindowTitle_ModalFractionEditor_Edit");
            }}
        public static string WindowTitle_ModalFractionEditor_Insert { get {
            return GetString("WindowTitle_ModalFractionEditor_Insert");
            }}
        public static string WindowTitle_TextEditor { get {
            return GetString("WindowTitle_TextEditor");
            }}
        public static string WindowTitle_ShowHideTools { get {
            return GetString("WindowTitle_ShowHideTools");
            }}
        public static string WindowTitle_SpellCheck { get {
            return GetString("WindowTitle_SpellCheck");
            }}
        public static string WindowTitle_SpellCheck_ManageUserDictionary { get {
            return GetString("WindowTitle_SpellCheck_ManageUserDictionary");
            }}
        /// <summary>
        /// Adding a string takes two matching pieces: a getter here whose literal equals the key,
        /// and an entry in the LocalizableStrings resources. A getter without an entry still
        /// compiles and returns the marker at run time.
        /// </summary>
        public static string WindowTitle_SymbolInserter { get {
            return GetString("WindowTitle_SymbolInserter");
            }}
        }
    }
