namespace GARTEBEX.UI.Reports {
    /// <summary>
    ///   强类型调整对象, 等等。
    /// </summary>
    // 此类是由 StronglyTypedResourceBuilder
    // 类通过类似于 ResGen 或 Visual Studio 的工具自动生成的。
    // 若要添加或移除成员, 请编辑 .ResX 文件, 然后重新运行 ResGen
    // (以 /str 作为命令选项), 或重新生成 VS 项目。
    internal partial class StrongTypedStringTable {
        
        /// <summary>
        ///   查找类似 范围_高差_W, 等等 的本地化字符串。
        /// </summary>
        internal static string FinishedReport_OriginalData_InspectionValue_TIN {
            get {
                return ResourceManager.GetString("FinishedReport_OriginalData_InspectionValue_TIN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 不合格, 等等 的本地化字符串。
        /// </summary>
        internal static string FinishedReport_OriginalData_Rejected {
            get {
                return ResourceManager.GetString("FinishedReport_OriginalData_Rejected", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 不, 等等 的本地化字符串。
        /// </summary>
        internal static string FinishedReport_OriginalData_RejectedSymbol {
            get {
                return ResourceManager.GetString("FinishedReport_OriginalData_RejectedSymbol", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 容许差_W, 等等 的本地化字符串。
        /// </summary>
        internal static string FinishedReport_OriginalData_ToleranceRatio {
            get {
                return ResourceManager.GetString("FinishedReport_OriginalData_ToleranceRatio", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 垂直位置_E, 等等 的本地化字符串。
        /// </summary>
        internal static string FinishedReport_OriginalData_VerticalPosition {
            get {
                return ResourceManager.GetString("FinishedReport_OriginalData_VerticalPosition", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 正在获取组合方向数据中的点..., 等等 的本地化字符串。
        /// </summary>
        internal static string FinishedReportCalculator_GettingPoint {
            get {
                return ResourceManager.GetString("FinishedReportCalculator_GettingPoint", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 {0:n4} m&lt;sup&gt;2&lt;/sup&gt;, 等等 的本地化字符串。
        /// </summary>
        internal static string FinishedSurfaceReport_AreaFormat {
            get {
                return ResourceManager.GetString("FinishedSurfaceReport_AreaFormat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 查询区域, 等等 的本地化字符串。
        /// </summary>
        internal static string FinishedSurfaceReport_AreaLabel {
            get {
                return ResourceManager.GetString("FinishedSurfaceReport_AreaLabel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 平均高程, 等等 的本地化字符串。
        /// </summary>
        internal static string FinishedSurfaceReport_AverageElevationLabel {
            get {
                return ResourceManager.GetString("FinishedSurfaceReport_AverageElevationLabel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 正在计算..., 等等 的本地化字符串。
        /// </summary>
        internal static string FinishedSurfaceReport_Computing {
            get {
                return ResourceManager.GetString("FinishedSurfaceReport_Computing", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 正在设置格网..., 等等 的本地化字符串。
        /// </summary>
        internal static string FinishedSurfaceReport_ComputingGrid {
            get {
                return ResourceManager.GetString("FinishedSurfaceReport_ComputingGrid", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 计算格网时出错: {0}, 等等 的本地化字符串。
        /// </summary>
        internal static string FinishedSurfaceReport_ComputingGridError {
            get {
                return ResourceManager.GetString("FinishedSurfaceReport_ComputingGridError", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 正在计算查询结果..., 等等 的本地化字符串。
        /// </summary>
        internal static string FinishedSurfaceReport_ComputingResult {
            get {
                return ResourceManager.GetString("FinishedSurfaceReport_ComputingResult", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 正在计算大小..., 等等 的本地化字符串。
        /// </summary>
        internal static string FinishedSurfaceReport_ComputingSurfaceSize {
            get {
                return ResourceManager.GetString("FinishedSurfaceReport_ComputingSurfaceSize", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 正在生成报告数据文件..., 等等 的本地化字符串。
        /// </summary>
        internal static string FinishedSurfaceReport_CreatingOutpuFile {
            get {
                return ResourceManager.GetString("FinishedSurfaceReport_CreatingOutpuFile", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 正在生成预览文件..., 等等 的本地化字符串。
        /// </summary>
        internal static string FinishedSurfaceReport_CreatingPreview {
            get {
                return ResourceManager.GetString("FinishedSurfaceReport_CreatingPreview", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 挖方, 等等 的本地化字符串。
        /// </summary>
        internal static string FinishedSurfaceReport_CutFill_Cutting {
            get {
                return ResourceManager.GetString("FinishedSurfaceReport_CutFill_Cutting", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 填方, 等等 的本地化字符串。
        /// </summary>
        internal static string FinishedSurfaceReport_CutFill_Filling {
            get {
                return ResourceManager.GetString("FinishedSurfaceReport_CutFill_Filling", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 底基层填筑, 等等 的本地化字符串。
        /// </summary>
        internal static string FinishedSurfaceReport_CutFill_SubbaseFilling {
            get {
                return ResourceManager.GetString("FinishedSurfaceReport_CutFill_SubbaseFilling", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 路基填筑, 等等 的本地化字符串。
        /// </summary>
        internal static string FinishedSurfaceReport_CutFill_SubgradeFilling {
            get {
                return ResourceManager.GetString("FinishedSurfaceReport_CutFill_SubgradeFilling", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 数据总数, 等等 的本地化字符串。
        /// </summary>
        internal static string FinishedSurfaceReport_DataCountLabel {
            get {
                return ResourceManager.GetString("FinishedSurfaceReport_DataCountLabel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 水红线, 等等 的本地化字符串。
        /// </summary>
        internal static string FinishedSurfaceReport_DefaultIsopachName {
            get {
                return ResourceManager.GetString("FinishedSurfaceReport_DefaultIsopachName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 占挖土方总数 50% 的哪几个柱?, 等等 的本地化字符串。
        /// </summary>
        internal static string FinishedSurfaceReport_DistributionTable_NumberIn50percentage {
            get {
                return ResourceManager.GetString("FinishedSurfaceReport_DistributionTable_NumberIn50percentage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 这几个柱的挖土方量占总数的比例为多少?, 等等 的本地化字符串。
        /// </summary>
        internal static string FinishedSurfaceReport_DistributionTable_NumberIn50PercentageProportion {
            get {
                return ResourceManager.GetString("FinishedSurfaceReport_DistributionTable_NumberIn50PercentageProportion", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 占挖土方总数 80% 的哪几个柱?, 等等 的本地化字符串。
        /// </summary>
        internal static string FinishedSurfaceReport_DistributionTable_NumberIn80percentage {
            get {
                return ResourceManager.GetString("FinishedSurfaceReport_DistributionTable_NumberIn80percentage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 这几个柱的挖土方量占总数的比例为多少?, 等等 的本地化字符串。
        /// </summary>
        internal static string FinishedSurfaceReport_DistributionTable_NumberIn80PercentageProportion {
            get {
                return ResourceManager.GetString("FinishedSurfaceReport_DistributionTable_NumberIn80PercentageProportion", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 构造分布图统计值, 等等 的本地化字符串。
        /// </summary>
        internal static string FinishedSurfaceReport_DistributionTable_SettingTitle {
            get {
                return ResourceManager.GetString("FinishedSurfaceReport_DistributionTable_SettingTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 新鸿清体_68, 等等 的本地化字符串。
        /// </summary>
        internal static string FinishedSurfaceReport_DistributionTableBigFontName {
            get {
                return ResourceManager.GetString("FinishedSurfaceReport_DistributionTableBigFontName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 新鸿清体_34, 等等 的本地化字符串。
        /// </summary>
        internal static string FinishedSurfaceReport_DistributionTableSmallFontName {
            get {
                return ResourceManager.GetString("FinishedSurfaceReport_DistributionTableSmallFontName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 右侧土方量与常水位以下土方量比例, 等等 的本地化字符串。
        /// </summary>
        internal static string FinishedSurfaceReport_Earthwork_River {
            get {
                return ResourceManager.GetString("FinishedSurfaceReport_Earthwork_River", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 路中填方量与右侧道路硬化面积比例, 等等 的本地化字符串。
        /// </summary>
        internal static string FinishedSurfaceReport_Earthwork_Road {
            get {
                return ResourceManager.GetString("FinishedSurfaceReport_Earthwork_Road", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 土方量比值的分析, 等等 的本地化字符串。
        /// </summary>
        internal static string FinishedSurfaceReport_EarthworkLabel {
            get {
                return ResourceManager.GetString("FinishedSurfaceReport_EarthworkLabel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 {0:n3} m, 等等 的本地化字符串。
        /// </summary>
        internal static string FinishedSurfaceReport_ElevationFormat {
            get {
                return ResourceManager.GetString("FinishedSurfaceReport_ElevationFormat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 无法将报告转换成Pdf. 请设置默认Pdf软件路径., 等等 的本地化字符串。
        /// </summary>
        internal static string FinishedSurfaceReport_Error_CannotConvertToPdf {
            get {
                return ResourceManager.GetString("FinishedSurfaceReport_Error_CannotConvertToPdf", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 无法创建 Excel 应用程序对象, 等等 的本地化字符串。
        /// </summary>
        internal static string FinishedSurfaceReport_Error_CannotWriteExcel {
            get {
                return ResourceManager.GetString("FinishedSurfaceReport_Error_CannotWriteExcel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 无法写入保存文件。检查文档是否已经打开。, 等等 的本地化字符串。
        /// </summary>
        internal static string FinishedSurfaceReport_Error_CannotWriteToSaveFile {
            get {
                return ResourceManager.GetString("FinishedSurfaceReport_Error_CannotWriteToSaveFile", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 无法获取图像数据, 等等 的本地化字符串。
        /// </summary>
        internal static string FinishedSurfaceReport_Error_FailedToCaptureView {
            get {
                return ResourceManager.GetString("FinishedSurfaceReport_Error_FailedToCaptureView", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 Excel 文件 (*.xlsx)|*.xlsx, 等等 的本地化字符串。
        /// </summary>
        internal static string FinishedSurfaceReport_ExcelFilter {
            get {
                return ResourceManager.GetString("FinishedSurfaceReport_ExcelFilter", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 统计值, 等等 的本地化字符串。
        /// </summary>
        internal static string FinishedSurfaceReport_FrequencyTableSuffix {
            get {
                return ResourceManager.GetString("FinishedSurfaceReport_FrequencyTableSuffix", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 正在从点云中获取点..., 等等 的本地化字符串。
        /// </summary>
        internal static string FinishedSurfaceReport_GetPointFromPointCloud {
            get {
                return ResourceManager.GetString("FinishedSurfaceReport_GetPointFromPointCloud", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 是否有差值, 等等 的本地化字符串。
        /// </summary>
        internal static string FinishedSurfaceReport_HasErrorText {
            get {
                return ResourceManager.GetString("FinishedSurfaceReport_HasErrorText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 新鸿清体_69, 等等 的本地化字符串。
        /// </summary>
        internal static string FinishedSurfaceReport_HighlightBoundaryFontName {
            get {
                return ResourceManager.GetString("FinishedSurfaceReport_HighlightBoundaryFontName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 施工地点平面图, 等等 的本地化字符串。
        /// </summary>
        internal static string FinishedSurfaceReport_ImageLabel {
            get {
                return ResourceManager.GetString("FinishedSurfaceReport_ImageLabel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 判识及验证, 等等 的本地化字符串。
        /// </summary>
        internal static string FinishedSurfaceReport_JudgeLabel {
            get {
                return ResourceManager.GetString("FinishedSurfaceReport_JudgeLabel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 图例, 等等 的本地化字符串。
        /// </summary>
        internal static string FinishedSurfaceReport_LegendFontName {
            get {
                return ResourceManager.GetString("FinishedSurfaceReport_LegendFontName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 最高高程, 等等 的本地化字符串。
        /// </summary>
        internal static string FinishedSurfaceReport_MaximumElevationLabel {
            get {
                return ResourceManager.GetString("FinishedSurfaceReport_MaximumElevationLabel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 挖填方量, 等等 的本地化字符串。
        /// </summary>
        internal static string FinishedSurfaceReport_MeasurementItemLabel {
            get {
                return ResourceManager.GetString("FinishedSurfaceReport_MeasurementItemLabel", resourceCulture);
            }
        }
    }
}
