// Placeholder for the obfuscator's table of hidden resource keys that the string table reads. The keys stay hidden:
// each holds an empty text (as the string table's other hidden lookups are handed), so nothing is decoded or put in their place.
internal static class LocalizationKeys
{
    /// <summary>
    /// Const members are compiled into each caller, so a changed value reaches another assembly
    /// only after that assembly is rebuilt.
    /// </summary>
    public const string JapaneseEarthWorkReport_No = "";
    public const string JapaneseEarthWorkReport_Row = "";
    public const string JapaneseEarthWorkReport_Name = "";
    public const string JapaneseEarthWorkReport_PointOne = "";
    public const string JapaneseEarthWorkReport_PointTwo = "";
    public const string JapaneseEarthWorkReport_PointThree = "";
    public const string JapaneseEarthWorkReport_North = "";
    public const string JapaneseEarthWorkReport_VolumeType = "";
    public const string JapaneseEarthWorkReport_Volume = "";
    public const string JapaneseEarthWorkReport_TotalCutVolume = "";
    public const string JapaneseEarthWorkReport_TotalFillVolume = "";
    public const string JapaneseEarthWorkReport_MinDifferenceHeight = "";
    public const string JapaneseEarthWorkReport_MaxDifferenceHeight = "";
    /// <summary>
    /// These three names read JapaneseEarthworkWorkReport_, unlike the JapaneseEarthWorkReport_
    /// names around them. Reference them with that exact spelling.
    /// </summary>
    public const string JapaneseEarthworkWorkReport_MethodName_Mesh = "";
    public const string JapaneseEarthworkWorkReport_MethodName_TIN = "";
    public const string JapaneseEarthworkWorkReport_MethodName_Composite = "";
    public const string JapaneseEarthWorkReport_NumOfColumn = "";
    public const string JapaneseEarthWorkReport_NumOfRow = "";
    public const string JapaneseEarthWorkReport_PerGridArea = "";
    public const string JapaneseEarthWorkReport_NumOfCutGrid = "";
    public const string JapaneseEarthWorkReport_NumOfFillGrid = "";
    public const string JapaneseEarthWorkReport_NumOfValidGrid = "";
    public const string JapaneseEarthWorkReport_NumOfTIN = "";
    public const string JapaneseEarthWorkReport_ValidGridList = "";
    public const string JapaneseEarthWorkReport_Title = "";
    /// <summary>
    /// Each option has a _Name key and a _Description key. Adding an option means adding both.
    /// </summary>
    public const string JapaneseEarthWorkReport_Options_OutputColorHeatmap_Name = "";
    public const string JapaneseEarthWorkReport_Options_OutputColorHeatmap_Description = "";
    public const string JapaneseEarthWorkReport_Options_ColorMapType_Name = "";
    public const string JapaneseEarthWorkReport_Options_ColorMapType_Description = "";
    public const string JapaneseEarthWorkReport_OpenExcel = "";
    public const string JapaneseEarthWorkReport_Output = "";
    public const string JapaneseEarthWorkReport_OutputSurface = "";
    public const string JapaneseEarthWorkReport_OutputDetail = "";
    public const string JapaneseEarthWorkReport_VolumeTypeCut = "";
    public const string JapaneseEarthWorkReport_VolumeTypeFill = "";
    public const string JapaneseEarthWorkReport_VolumeTypeZero = "";
    public const string JapaneseEarthWorkReport_TargetAreaTooWide = "";
    public const string OptimizeSurfaceReport_Name = "";
    public const string OptimizeSurfaceReport_ProgressBar_Creating = "";
    /// <summary>
    /// The spellings "Imange" here and "Tolenrance" below are part of the names and must be used as
    /// they stand.
    /// </summary>
    public const string OptimizeSurfaceReport_ProgressBar_CreatingOriginalImange = "";
    public const string OptimizeSurfaceReport_ProgressBar_CreatingOptimizedImange = "";
    public const string OptimizeSurfaceReport_ProgressBar_Title = "";
    public const string OptimizeSurfaceReport_Format_DateFrom = "";
    public const string OptimizeSurfaceReport_Format_DateTo = "";
    public const string OptimizeSurfaceReport_Format_Measure = "";
    public const string OptimizeSurfaceReport_Format_Tolenrance = "";
    public const string OptimizeSurfaceReport_Format_Percent = "";
    public const string OptimizeSurfaceReport_Format_PointDensity = "";
    public const string OptimizeSurfaceReport_Format_DeltaHeight = "";
    public const string PointCloudMeshReport_ColHeaderColumn = "";
}
