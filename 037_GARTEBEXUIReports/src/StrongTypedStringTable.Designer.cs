namespace GARTEBEX.UI.Reports {
    /// <summary>
    ///   厳密に型指定された文字列などを検索するためのリソース クラスです。
    /// </summary>
    internal partial class StrongTypedStringTable {
        
        internal static string AccuracyVerificationTestReportEarthWork_Description {
            get {
                return ResourceManager.GetString("AccuracyVerificationTestReportEarthWork_Description", resourceCulture);
            }
        }
        
        internal static string AccuracyVerificationTestReportEarthWork_Name {
            get {
                return ResourceManager.GetString("AccuracyVerificationTestReportEarthWork_Name", resourceCulture);
            }
        }
        
        internal static string AccuracyVerificationTestReportEarthworkResult_Description {
            get {
                return ResourceManager.GetString("AccuracyVerificationTestReportEarthworkResult_Description", resourceCulture);
            }
        }
        
        internal static string AccuracyVerificationTestReportEarthworkResult_Name {
            get {
                return ResourceManager.GetString("AccuracyVerificationTestReportEarthworkResult_Name", resourceCulture);
            }
        }
        
        internal static string AccuracyVerificationTestReportMMSEarthwork_CoordinateFormat2D {
            get {
                return ResourceManager.GetString("AccuracyVerificationTestReportMMSEarthwork_CoordinateFormat2D", resourceCulture);
            }
        }
        
        internal static string AccuracyVerificationTestReportMMSEarthwork_CoordinateFormat3D {
            get {
                return ResourceManager.GetString("AccuracyVerificationTestReportMMSEarthwork_CoordinateFormat3D", resourceCulture);
            }
        }
        
        internal static string AccuracyVerificationTestReportMMSEarthwork_Description {
            get {
                return ResourceManager.GetString("AccuracyVerificationTestReportMMSEarthwork_Description", resourceCulture);
            }
        }
        
        internal static string AccuracyVerificationTestReportMMSEarthwork_Name {
            get {
                return ResourceManager.GetString("AccuracyVerificationTestReportMMSEarthwork_Name", resourceCulture);
            }
        }
        
        internal static string AccuracyVerificationTestReportMMSEarthwork_PointIndexFormat {
            get {
                return ResourceManager.GetString("AccuracyVerificationTestReportMMSEarthwork_PointIndexFormat", resourceCulture);
            }
        }
        
        internal static string AccuracyVerificationTestReportMMSPavement_Description {
            get {
                return ResourceManager.GetString("AccuracyVerificationTestReportMMSPavement_Description", resourceCulture);
            }
        }
        
        internal static string AccuracyVerificationTestReportMMSPavement_Name {
            get {
                return ResourceManager.GetString("AccuracyVerificationTestReportMMSPavement_Name", resourceCulture);
            }
        }
        
        internal static string AccuracyVerificationTestReportPavement_Description {
            get {
                return ResourceManager.GetString("AccuracyVerificationTestReportPavement_Description", resourceCulture);
            }
        }
        
        internal static string AccuracyVerificationTestReportPavement_Name {
            get {
                return ResourceManager.GetString("AccuracyVerificationTestReportPavement_Name", resourceCulture);
            }
        }
        
        internal static string AccuracyVerificationTestReportResult_Description {
            get {
                return ResourceManager.GetString("AccuracyVerificationTestReportResult_Description", resourceCulture);
            }
        }
        
        internal static string AccuracyVerificationTestReportResult_Name {
            get {
                return ResourceManager.GetString("AccuracyVerificationTestReportResult_Name", resourceCulture);
            }
        }
        
        internal static string Common_Computing {
            get {
                return ResourceManager.GetString("Common_Computing", resourceCulture);
            }
        }
        
        internal static string Common_EnterValue {
            get {
                return ResourceManager.GetString("Common_EnterValue", resourceCulture);
            }
        }
        
        internal static string Common_FormatDate {
            get {
                return ResourceManager.GetString("Common_FormatDate", resourceCulture);
            }
        }
        
        internal static string Common_InvalidValue {
            get {
                return ResourceManager.GetString("Common_InvalidValue", resourceCulture);
            }
        }
        
        internal static string Common_Processing {
            get {
                return ResourceManager.GetString("Common_Processing", resourceCulture);
            }
        }
        
        internal static string Common_Select {
            get {
                return ResourceManager.GetString("Common_Select", resourceCulture);
            }
        }
        
        internal static string DailyAsBuiltReport_ComputingDifference {
            get {
                return ResourceManager.GetString("DailyAsBuiltReport_ComputingDifference", resourceCulture);
            }
        }
        
        internal static string DailyAsBuiltReport_CreatingOutpuFile {
            get {
                return ResourceManager.GetString("DailyAsBuiltReport_CreatingOutpuFile", resourceCulture);
            }
        }
        
        internal static string DailyAsBuiltReport_DateColumnLabel {
            get {
                return ResourceManager.GetString("DailyAsBuiltReport_DateColumnLabel", resourceCulture);
            }
        }
        
        internal static string DailyAsBuiltReport_Description {
            get {
                return ResourceManager.GetString("DailyAsBuiltReport_Description", resourceCulture);
            }
        }
        
        internal static string DailyAsBuiltReport_DesignValueColumnLabel {
            get {
                return ResourceManager.GetString("DailyAsBuiltReport_DesignValueColumnLabel", resourceCulture);
            }
        }
        
        internal static string DailyAsBuiltReport_DifferenceColumnLabel {
            get {
                return ResourceManager.GetString("DailyAsBuiltReport_DifferenceColumnLabel", resourceCulture);
            }
        }
        
        internal static string DailyAsBuiltReport_EarthworkLabel {
            get {
                return ResourceManager.GetString("DailyAsBuiltReport_EarthworkLabel", resourceCulture);
            }
        }
        
        internal static string DailyAsBuiltReport_JudgeColumnLabel {
            get {
                return ResourceManager.GetString("DailyAsBuiltReport_JudgeColumnLabel", resourceCulture);
            }
        }
        
        internal static string DailyAsBuiltReport_MeasuredValueColumnLabel {
            get {
                return ResourceManager.GetString("DailyAsBuiltReport_MeasuredValueColumnLabel", resourceCulture);
            }
        }
        
        internal static string DailyAsBuiltReport_MeasurerLabel {
            get {
                return ResourceManager.GetString("DailyAsBuiltReport_MeasurerLabel", resourceCulture);
            }
        }
        
        internal static string DailyAsBuiltReport_MonthAndDay {
            get {
                return ResourceManager.GetString("DailyAsBuiltReport_MonthAndDay", resourceCulture);
            }
        }
        
        internal static string DailyAsBuiltReport_Name {
            get {
                return ResourceManager.GetString("DailyAsBuiltReport_Name", resourceCulture);
            }
        }
        
        internal static string DailyAsBuiltReport_NotEvaluated {
            get {
                return ResourceManager.GetString("DailyAsBuiltReport_NotEvaluated", resourceCulture);
            }
        }
        
        internal static string DailyAsBuiltReport_NumberColumnLabel {
            get {
                return ResourceManager.GetString("DailyAsBuiltReport_NumberColumnLabel", resourceCulture);
            }
        }
        
        internal static string DailyAsBuiltReport_PlaceColumnLabel {
            get {
                return ResourceManager.GetString("DailyAsBuiltReport_PlaceColumnLabel", resourceCulture);
            }
        }
        
        internal static string DailyAsBuiltReport_PointColumnLabel {
            get {
                return ResourceManager.GetString("DailyAsBuiltReport_PointColumnLabel", resourceCulture);
            }
        }
        
        internal static string DailyAsBuiltReport_PositiveAndNegativeSign {
            get {
                return ResourceManager.GetString("DailyAsBuiltReport_PositiveAndNegativeSign", resourceCulture);
            }
        }
        
        internal static string DailyAsBuiltReport_Prop_CompanyName {
            get {
                return ResourceManager.GetString("DailyAsBuiltReport_Prop_CompanyName", resourceCulture);
            }
        }
        
        internal static string DailyAsBuiltReport_Prop_CompanyNameDesc {
            get {
                return ResourceManager.GetString("DailyAsBuiltReport_Prop_CompanyNameDesc", resourceCulture);
            }
        }
        
        internal static string DailyAsBuiltReport_Prop_MeasurerName {
            get {
                return ResourceManager.GetString("DailyAsBuiltReport_Prop_MeasurerName", resourceCulture);
            }
        }
        
        internal static string DailyAsBuiltReport_Prop_MeasurerNameDesc {
            get {
                return ResourceManager.GetString("DailyAsBuiltReport_Prop_MeasurerNameDesc", resourceCulture);
            }
        }
        
        internal static string DailyAsBuiltReport_ResultFailed {
            get {
                return ResourceManager.GetString("DailyAsBuiltReport_ResultFailed", resourceCulture);
            }
        }
        
        internal static string DailyAsBuiltReport_ResultLabel {
            get {
                return ResourceManager.GetString("DailyAsBuiltReport_ResultLabel", resourceCulture);
            }
        }
        
        internal static string DailyAsBuiltReport_ResultPassed {
            get {
                return ResourceManager.GetString("DailyAsBuiltReport_ResultPassed", resourceCulture);
            }
        }
        
        internal static string DailyAsBuiltReport_Title {
            get {
                return ResourceManager.GetString("DailyAsBuiltReport_Title", resourceCulture);
            }
        }
        
        internal static string DailyAsBuiltReport_ToleranceColumnLabel {
            get {
                return ResourceManager.GetString("DailyAsBuiltReport_ToleranceColumnLabel", resourceCulture);
            }
        }
        
        internal static string DailyAsBuiltReport_ToleranceSeparator {
            get {
                return ResourceManager.GetString("DailyAsBuiltReport_ToleranceSeparator", resourceCulture);
            }
        }
        
        internal static string DailyAsBuiltReport_TypeLabel {
            get {
                return ResourceManager.GetString("DailyAsBuiltReport_TypeLabel", resourceCulture);
            }
        }
        
        internal static string FinishedPavementReport_CalculationMethodAltitude {
            get {
                return ResourceManager.GetString("FinishedPavementReport_CalculationMethodAltitude", resourceCulture);
            }
        }
        
        internal static string FinishedPavementReport_CalculationMethodThickness {
            get {
                return ResourceManager.GetString("FinishedPavementReport_CalculationMethodThickness", resourceCulture);
            }
        }
        
        internal static string FinishedPavementReport_CalculationUpsideDown {
            get {
                return ResourceManager.GetString("FinishedPavementReport_CalculationUpsideDown", resourceCulture);
            }
        }
    }
}
