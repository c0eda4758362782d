/*
 * Exposes localized text for the Japanese earthwork report, the optimize-surface report and the
 * point-cloud mesh report as static read-only properties on the partial StrongTypedStringTable
 * class. Every property follows one path: it takes a constant from LocalizationKeys, passes it
 * through Revert, and hands the result as the resource name to ResourceManager.GetString together
 * with resourceCulture. ResourceManager and resourceCulture are shared static members of the
 * class, so every getter reads the same manager and culture at the moment of the call. No value is
 * cached here, so a change to resourceCulture shows up on the next read.
 */
using System.Text;

namespace GARTEBEX.UI.Reports
{
    internal partial class StrongTypedStringTable
    {
        #region JapaneseEarthworkReport

        /// <summary>
        /// The lookup runs anew on every read: Revert converts the LocalizationKeys constant into
        /// the resource name, and GetString searches the resources for that name in
        /// resourceCulture. Under the standard ResourceManager rules, a null culture means the
        /// current UI culture, a name missing in a specific culture falls back through parent
        /// cultures to the neutral resources, and a name found nowhere yields null rather than an
        /// exception, so callers should be ready for a null label.
        /// </summary>
        internal static string JapaneseEarthworkReport_No
        {
            get => ResourceManager.GetString(StringObfuscator.Revert(LocalizationKeys.JapaneseEarthWorkReport_No), resourceCulture);
        }

        internal static string JapaneseEarthworkReport_Row
        {
            get => ResourceManager.GetString(StringObfuscator.Revert(LocalizationKeys.JapaneseEarthWorkReport_Row), resourceCulture);
        }

        internal static string JapaneseEarthworkReport_Name
        {
            get => ResourceManager.GetString(StringObfuscator.Revert(LocalizationKeys.JapaneseEarthWorkReport_Name), resourceCulture);
        }

        internal static string JapaneseEarthworkReport_PointOne
        {
            get => ResourceManager.GetString(StringObfuscator.Revert(LocalizationKeys.JapaneseEarthWorkReport_PointOne), resourceCulture);
        }

        internal static string JapaneseEarthworkReport_PointTwo
        {
            get => ResourceManager.GetString(StringObfuscator.Revert(LocalizationKeys.JapaneseEarthWorkReport_PointTwo), resourceCulture);
        }

        internal static string JapaneseEarthworkReport_PointThree
        {
            get => ResourceManager.GetString(StringObfuscator.Revert(LocalizationKeys.JapaneseEarthWorkReport_PointThree), resourceCulture);
        }

        /// <summary>
        /// Unlike its neighbours, this property is spelled with a capital W (EarthWork), so callers
        /// must use that exact name; the key constant it reads has the same prefix as the others,
        /// so the spelling of the property and that of the key are independent.
        /// </summary>
        internal static string JapaneseEarthWorkReport_North
        {
            get => ResourceManager.GetString(StringObfuscator.Revert(LocalizationKeys.JapaneseEarthWorkReport_North), resourceCulture);
        }

        internal static string JapaneseEarthworkReport_VolumeType
        {
            get => ResourceManager.GetString(StringObfuscator.Revert(LocalizationKeys.JapaneseEarthWorkReport_VolumeType), resourceCulture);
        }

        internal static string JapaneseEarthworkReport_Volume
        {
            get => ResourceManager.GetString(StringObfuscator.Revert(LocalizationKeys.JapaneseEarthWorkReport_Volume), resourceCulture);
        }

        internal static string JapaneseEarthworkReport_TotalCutVolume
        {
            get => ResourceManager.GetString(StringObfuscator.Revert(LocalizationKeys.JapaneseEarthWorkReport_TotalCutVolume), resourceCulture);
        }

        internal static string JapaneseEarthworkReport_TotalFillVolume
        {
            get => ResourceManager.GetString(StringObfuscator.Revert(LocalizationKeys.JapaneseEarthWorkReport_TotalFillVolume), resourceCulture);
        }

        internal static string JapaneseEarthworkReport_MinDifferenceHeight
        {
            get => ResourceManager.GetString(StringObfuscator.Revert(LocalizationKeys.JapaneseEarthWorkReport_MinDifferenceHeight), resourceCulture);
        }

        internal static string JapaneseEarthworkReport_MaxDifferenceHeight
        {
            get => ResourceManager.GetString(StringObfuscator.Revert(LocalizationKeys.JapaneseEarthWorkReport_MaxDifferenceHeight), resourceCulture);
        }

        /// <summary>
        /// The key constants for the three method names use the JapaneseEarthworkWorkReport_ prefix
        /// while the properties use JapaneseEarthworkReport_; the only link between them is the
        /// constant named in each getter, so renaming a property leaves the resource lookup
        /// unchanged.
        /// </summary>
        internal static string JapaneseEarthworkReport_MethodName_Mesh
        {
            get => ResourceManager.GetString(StringObfuscator.Revert(LocalizationKeys.JapaneseEarthworkWorkReport_MethodName_Mesh), resourceCulture);
        }

        internal static string JapaneseEarthworkReport_MethodName_TIN
        {
            get => ResourceManager.GetString(StringObfuscator.Revert(LocalizationKeys.JapaneseEarthworkWorkReport_MethodName_TIN), resourceCulture);
        }

        internal static string JapaneseEarthworkReport_MethodName_Composite
        {
            get => ResourceManager.GetString(StringObfuscator.Revert(LocalizationKeys.JapaneseEarthworkWorkReport_MethodName_Composite), resourceCulture);
        }

        /// <summary>
        /// Count and area labels for the grid section return label text only; the numbers shown
        /// beside them are not computed here.
        /// </summary>
        internal static string JapaneseEarthworkReport_NumOfColumn
        {
            get => ResourceManager.GetString(StringObfuscator.Revert(LocalizationKeys.JapaneseEarthWorkReport_NumOfColumn), resourceCulture);
        }

        internal static string JapaneseEarthworkReport_NumOfRow
        {
            get => ResourceManager.GetString(StringObfuscator.Revert(LocalizationKeys.JapaneseEarthWorkReport_NumOfRow), resourceCulture);
        }

        internal static string JapaneseEarthworkReport_PerGridArea
        {
            get => ResourceManager.GetString(StringObfuscator.Revert(LocalizationKeys.JapaneseEarthWorkReport_PerGridArea), resourceCulture);
        }

        internal static string JapaneseEarthworkReport_NumOfCutGrid
        {
            get => ResourceManager.GetString(StringObfuscator.Revert(LocalizationKeys.JapaneseEarthWorkReport_NumOfCutGrid), resourceCulture);
        }

        internal static string JapaneseEarthworkReport_NumOfFillGrid
        {
            get => ResourceManager.GetString(StringObfuscator.Revert(LocalizationKeys.JapaneseEarthWorkReport_NumOfFillGrid), resourceCulture);
        }

        internal static string JapaneseEarthworkReport_NumOfValidGrid
        {
            get => ResourceManager.GetString(StringObfuscator.Revert(LocalizationKeys.JapaneseEarthWorkReport_NumOfValidGrid), resourceCulture);
        }

        internal static string JapaneseEarthworkReport_NumOfTIN
        {
            get => ResourceManager.GetString(StringObfuscator.Revert(LocalizationKeys.JapaneseEarthWorkReport_NumOfTIN), resourceCulture);
        }

        internal static string JapaneseEarthworkReport_ValidGridList
        {
            get => ResourceManager.GetString(StringObfuscator.Revert(LocalizationKeys.JapaneseEarthWorkReport_ValidGridList), resourceCulture);
        }

        /// <summary>
        /// The report title is one lookup like the rest; the returned string is used as is, with no
        /// culture-specific formatting applied in this getter.
        /// </summary>
        internal static string JapaneseEarthworkReport_Title
        {
            get => ResourceManager.GetString(StringObfuscator.Revert(LocalizationKeys.JapaneseEarthWorkReport_Title), resourceCulture);
        }

        /// <summary>
        /// Each report option has a separate name entry and description entry, so adding an option
        /// means adding two LocalizationKeys constants and two matching properties, or one of the
        /// two texts has nothing to read.
        /// </summary>
        internal static string JapaneseEarthworkReport_Options_OutputColorHeatmap_Name
        {
            get => ResourceManager.GetString(StringObfuscator.Revert(LocalizationKeys.JapaneseEarthWorkReport_Options_OutputColorHeatmap_Name), resourceCulture);
        }

        internal static string JapaneseEarthworkReport_Options_OutputColorHeatmap_Description
        {
            get => ResourceManager.GetString(StringObfuscator.Revert(LocalizationKeys.JapaneseEarthWorkReport_Options_OutputColorHeatmap_Description), resourceCulture);
        }

        internal static string JapaneseEarthworkReport_Options_ColorMapType_Name
        {
            get => ResourceManager.GetString(StringObfuscator.Revert(LocalizationKeys.JapaneseEarthWorkReport_Options_ColorMapType_Name), resourceCulture);
        }

        internal static string JapaneseEarthworkReport_Options_ColorMapType_Description
        {
            get => ResourceManager.GetString(StringObfuscator.Revert(LocalizationKeys.JapaneseEarthWorkReport_Options_ColorMapType_Description), resourceCulture);
        }

        internal static string JapaneseEarthworkReport_OpenExcel
        {
            get => ResourceManager.GetString(StringObfuscator.Revert(LocalizationKeys.JapaneseEarthWorkReport_OpenExcel), resourceCulture);
        }

        internal static string JapaneseEarthworkReport_Output
        {
            get => ResourceManager.GetString(StringObfuscator.Revert(LocalizationKeys.JapaneseEarthWorkReport_Output), resourceCulture);
        }

        internal static string JapaneseEarthworkReport_OutputSurface
        {
            get => ResourceManager.GetString(StringObfuscator.Revert(LocalizationKeys.JapaneseEarthWorkReport_OutputSurface), resourceCulture);
        }

        internal static string JapaneseEarthworkReport_OutputDetail
        {
            get => ResourceManager.GetString(StringObfuscator.Revert(LocalizationKeys.JapaneseEarthWorkReport_OutputDetail), resourceCulture);
        }
        /// <summary>
        /// The three volume type labels are independent lookups; which one a row shows (cut, fill
        /// or zero) is decided by the caller, since nothing here inspects a volume value.
        /// </summary>
        internal static string JapaneseEarthworkReport_VolumeTypeCut
        {
            get => ResourceManager.GetString(StringObfuscator.Revert(LocalizationKeys.JapaneseEarthWorkReport_VolumeTypeCut), resourceCulture);
        }

        internal static string JapaneseEarthworkReport_VolumeTypeFill
        {
            get => ResourceManager.GetString(StringObfuscator.Revert(LocalizationKeys.JapaneseEarthWorkReport_VolumeTypeFill), resourceCulture);
        }

        internal static string JapaneseEarthworkReport_VolumeTypeZero
        {
            get => ResourceManager.GetString(StringObfuscator.Revert(LocalizationKeys.JapaneseEarthWorkReport_VolumeTypeZero), resourceCulture);
        }

        /// <summary>
        /// Only the message text is returned; this getter performs no check of the target area
        /// itself.
        /// </summary>
        internal static string JapaneseEarthworkReport_TargetAreaTooWide
        {
            get => ResourceManager.GetString(StringObfuscator.Revert(LocalizationKeys.JapaneseEarthWorkReport_TargetAreaTooWide), resourceCulture);
        }
        #endregion

        #region OptimizeSurfaceReport
        /// <summary>
        /// Entries for the optimize-surface report start here and use the same Revert and GetString
        /// path as the earthwork entries.
        /// </summary>
        internal static string OptimizeSurfaceReport_Name
        {
            get => ResourceManager.GetString(StringObfuscator.Revert(LocalizationKeys.OptimizeSurfaceReport_Name), resourceCulture);
        }
        internal static string OptimizeSurfaceReport_ProgressBar_Creating
        {
            get => ResourceManager.GetString(StringObfuscator.Revert(LocalizationKeys.OptimizeSurfaceReport_ProgressBar_Creating), resourceCulture);
        }

        /// <summary>
        /// The Imange spelling appears in both the property and the key constant, so any reference
        /// to either must use it as it stands.
        /// </summary>
        internal static string OptimizeSurfaceReport_ProgressBar_CreatingOriginalImange
        {
            get => ResourceManager.GetString(StringObfuscator.Revert(LocalizationKeys.OptimizeSurfaceReport_ProgressBar_CreatingOriginalImange), resourceCulture);
        }

        internal static string OptimizeSurfaceReport_ProgressBar_CreatingOptimizedImange
        {
            get => ResourceManager.GetString(StringObfuscator.Revert(LocalizationKeys.OptimizeSurfaceReport_ProgressBar_CreatingOptimizedImange), resourceCulture);
        }

        internal static string OptimizeSurfaceReport_ProgressBar_Title
        {
            get => ResourceManager.GetString(StringObfuscator.Revert(LocalizationKeys.OptimizeSurfaceReport_ProgressBar_Title), resourceCulture);
        }

        /// <summary>
        /// The Format_ entries come back as plain resource text; if they contain composite-format
        /// placeholders, filling them in is up to the caller, because these getters pass no
        /// arguments.
        /// </summary>
        internal static string OptimizeSurfaceReport_Format_DateFrom
        {
            get => ResourceManager.GetString(StringObfuscator.Revert(LocalizationKeys.OptimizeSurfaceReport_Format_DateFrom), resourceCulture);
        }

        internal static string OptimizeSurfaceReport_Format_DateTo
        {
            get => ResourceManager.GetString(StringObfuscator.Revert(LocalizationKeys.OptimizeSurfaceReport_Format_DateTo), resourceCulture);
        }

        internal static string OptimizeSurfaceReport_Format_Measure
        {
            get => ResourceManager.GetString(StringObfuscator.Revert(LocalizationKeys.OptimizeSurfaceReport_Format_Measure), resourceCulture);
        }

        /// <summary>
        /// Tolenrance is spelled the same way in the property and in the key constant and must be
        /// referenced as written.
        /// </summary>
        internal static string OptimizeSurfaceReport_Format_Tolenrance
        {
            get => ResourceManager.GetString(StringObfuscator.Revert(LocalizationKeys.OptimizeSurfaceReport_Format_Tolenrance), resourceCulture);
        }

        internal static string OptimizeSurfaceReport_Format_Percent
        {
            get => ResourceManager.GetString(StringObfuscator.Revert(LocalizationKeys.OptimizeSurfaceReport_Format_Percent), resourceCulture);
        }

        internal static string OptimizeSurfaceReport_Format_PointDensity
        {
            get => ResourceManager.GetString(StringObfuscator.Revert(LocalizationKeys.OptimizeSurfaceReport_Format_PointDensity), resourceCulture);
        }

        internal static string OptimizeSurfaceReport_Format_DeltaHeight
        {
            get => ResourceManager.GetString(StringObfuscator.Revert(LocalizationKeys.OptimizeSurfaceReport_Format_DeltaHeight), resourceCulture);
        }
        #endregion

        #region PointCloudMeshReport
        /// <summary>
        /// This region holds a single entry in this file; it reads its key through the same Revert
        /// and GetString path as every other property.
        /// </summary>
        internal static string PointCloudMeshReport_ColHeaderColumn
        {
            get => ResourceManager.GetString(StringObfuscator.Revert(LocalizationKeys.PointCloudMeshReport_ColHeaderColumn), resourceCulture);
        }
        #endregion
    }
}
