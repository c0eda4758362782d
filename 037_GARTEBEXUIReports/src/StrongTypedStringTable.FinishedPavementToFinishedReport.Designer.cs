namespace GARTEBEX.UI.Reports {
    internal partial class StrongTypedStringTable {
        
        internal static string FinishedPavementReport_ConstructionType {
            get {
                return ResourceManager.GetString("FinishedPavementReport_ConstructionType", resourceCulture);
            }
        }
        
        internal static string FinishedPavementReport_DataRole_Design {
            get {
                return ResourceManager.GetString("FinishedPavementReport_DataRole_Design", resourceCulture);
            }
        }
        
        internal static string FinishedPavementReport_DataRole_Inspection {
            get {
                return ResourceManager.GetString("FinishedPavementReport_DataRole_Inspection", resourceCulture);
            }
        }
        
        internal static string FinishedPavementReport_DataRole_UnderDesign {
            get {
                return ResourceManager.GetString("FinishedPavementReport_DataRole_UnderDesign", resourceCulture);
            }
        }
        
        internal static string FinishedPavementReport_DataRole_UnderInspection {
            get {
                return ResourceManager.GetString("FinishedPavementReport_DataRole_UnderInspection", resourceCulture);
            }
        }
        
        internal static string FinishedPavementReport_DesignGridReverse {
            get {
                return ResourceManager.GetString("FinishedPavementReport_DesignGridReverse", resourceCulture);
            }
        }
        
        internal static string FinishedPavementReport_DesignReverse {
            get {
                return ResourceManager.GetString("FinishedPavementReport_DesignReverse", resourceCulture);
            }
        }
        
        internal static string FinishedPavementReport_ExtractTargetPoint {
            get {
                return ResourceManager.GetString("FinishedPavementReport_ExtractTargetPoint", resourceCulture);
            }
        }
        
        internal static string FinishedPavementReport_GetEdgeFail {
            get {
                return ResourceManager.GetString("FinishedPavementReport_GetEdgeFail", resourceCulture);
            }
        }
        
        internal static string FinishedPavementReport_GridCreateFail {
            get {
                return ResourceManager.GetString("FinishedPavementReport_GridCreateFail", resourceCulture);
            }
        }
        
        internal static string FinishedPavementReport_InspectionGridReverse {
            get {
                return ResourceManager.GetString("FinishedPavementReport_InspectionGridReverse", resourceCulture);
            }
        }
        
        internal static string FinishedPavementReport_InspectionReverse {
            get {
                return ResourceManager.GetString("FinishedPavementReport_InspectionReverse", resourceCulture);
            }
        }
        
        internal static string FinishedPavementReport_NoPpointInBoundary {
            get {
                return ResourceManager.GetString("FinishedPavementReport_NoPpointInBoundary", resourceCulture);
            }
        }
        
        internal static string FinishedPavementReport_Options_ComputePerSheet_Description {
            get {
                return ResourceManager.GetString("FinishedPavementReport_Options_ComputePerSheet_Description", resourceCulture);
            }
        }
        
        internal static string FinishedPavementReport_Options_ComputePerSheet_Name {
            get {
                return ResourceManager.GetString("FinishedPavementReport_Options_ComputePerSheet_Name", resourceCulture);
            }
        }
        
        internal static string FinishedPavementReport_OriginalDataSuffix {
            get {
                return ResourceManager.GetString("FinishedPavementReport_OriginalDataSuffix", resourceCulture);
            }
        }
        
        internal static string FinishedPavementReport_OverTenPercentRemoved {
            get {
                return ResourceManager.GetString("FinishedPavementReport_OverTenPercentRemoved", resourceCulture);
            }
        }
        
        internal static string FinishedPavementReport_PointCloudNotExsit {
            get {
                return ResourceManager.GetString("FinishedPavementReport_PointCloudNotExsit", resourceCulture);
            }
        }
        
        internal static string FinishedPavementReport_SetPointToGrid {
            get {
                return ResourceManager.GetString("FinishedPavementReport_SetPointToGrid", resourceCulture);
            }
        }
        
        internal static string FinishedPavementReport_Specification {
            get {
                return ResourceManager.GetString("FinishedPavementReport_Specification", resourceCulture);
            }
        }
        
        internal static string FinishedPavementReport_SpecificationVersion {
            get {
                return ResourceManager.GetString("FinishedPavementReport_SpecificationVersion", resourceCulture);
            }
        }
        
        internal static string FinishedPavementReport_StationTextConnector {
            get {
                return ResourceManager.GetString("FinishedPavementReport_StationTextConnector", resourceCulture);
            }
        }
        
        internal static string FinishedPavementReport_Title {
            get {
                return ResourceManager.GetString("FinishedPavementReport_Title", resourceCulture);
            }
        }
        
        internal static string FinishedReport_FrequencyTable_FileSuffix {
            get {
                return ResourceManager.GetString("FinishedReport_FrequencyTable_FileSuffix", resourceCulture);
            }
        }
        
        internal static string FinishedReport_OriginalData_AverageLowerDifference {
            get {
                return ResourceManager.GetString("FinishedReport_OriginalData_AverageLowerDifference", resourceCulture);
            }
        }
        
        internal static string FinishedReport_OriginalData_CalculationMethod {
            get {
                return ResourceManager.GetString("FinishedReport_OriginalData_CalculationMethod", resourceCulture);
            }
        }
        
        internal static string FinishedReport_OriginalData_DesignHeight {
            get {
                return ResourceManager.GetString("FinishedReport_OriginalData_DesignHeight", resourceCulture);
            }
        }
        
        internal static string FinishedReport_OriginalData_Difference {
            get {
                return ResourceManager.GetString("FinishedReport_OriginalData_Difference", resourceCulture);
            }
        }
        
        internal static string FinishedReport_OriginalData_FileSuffix {
            get {
                return ResourceManager.GetString("FinishedReport_OriginalData_FileSuffix", resourceCulture);
            }
        }
        
        internal static string FinishedReport_OriginalData_HeightOffset {
            get {
                return ResourceManager.GetString("FinishedReport_OriginalData_HeightOffset", resourceCulture);
            }
        }
        
        internal static string FinishedReport_OriginalData_HeightUnderDesignSurface {
            get {
                return ResourceManager.GetString("FinishedReport_OriginalData_HeightUnderDesignSurface", resourceCulture);
            }
        }
        
        internal static string FinishedReport_OriginalData_HeightUnderInspectionData {
            get {
                return ResourceManager.GetString("FinishedReport_OriginalData_HeightUnderInspectionData", resourceCulture);
            }
        }
        
        internal static string FinishedReport_OriginalData_HorizontalPosition {
            get {
                return ResourceManager.GetString("FinishedReport_OriginalData_HorizontalPosition", resourceCulture);
            }
        }
        
        internal static string FinishedReport_OriginalData_InspectionHeight {
            get {
                return ResourceManager.GetString("FinishedReport_OriginalData_InspectionHeight", resourceCulture);
            }
        }
        
        internal static string FinishedReport_OriginalData_InspectionValue {
            get {
                return ResourceManager.GetString("FinishedReport_OriginalData_InspectionValue", resourceCulture);
            }
        }
        
        internal static string FinishedReport_OriginalData_InspectionValue_AverageError {
            get {
                return ResourceManager.GetString("FinishedReport_OriginalData_InspectionValue_AverageError", resourceCulture);
            }
        }
        
        internal static string FinishedReport_OriginalData_InspectionValue_GridAverage {
            get {
                return ResourceManager.GetString("FinishedReport_OriginalData_InspectionValue_GridAverage", resourceCulture);
            }
        }
        
        internal static string FinishedReport_OriginalData_InspectionValue_HighestPoint {
            get {
                return ResourceManager.GetString("FinishedReport_OriginalData_InspectionValue_HighestPoint", resourceCulture);
            }
        }
        
        internal static string FinishedReport_OriginalData_InspectionValue_IDW {
            get {
                return ResourceManager.GetString("FinishedReport_OriginalData_InspectionValue_IDW", resourceCulture);
            }
        }
        
        internal static string FinishedReport_OriginalData_InspectionValue_LowestPoint {
            get {
                return ResourceManager.GetString("FinishedReport_OriginalData_InspectionValue_LowestPoint", resourceCulture);
            }
        }
        
        internal static string FinishedReport_OriginalData_InspectionValue_MedianPoint {
            get {
                return ResourceManager.GetString("FinishedReport_OriginalData_InspectionValue_MedianPoint", resourceCulture);
            }
        }
        
        internal static string FinishedReport_OriginalData_InspectionValue_ModeError {
            get {
                return ResourceManager.GetString("FinishedReport_OriginalData_InspectionValue_ModeError", resourceCulture);
            }
        }
        
        internal static string FinishedReport_OriginalData_InspectionValue_ModePoint {
            get {
                return ResourceManager.GetString("FinishedReport_OriginalData_InspectionValue_ModePoint", resourceCulture);
            }
        }
        
        internal static string FinishedReport_OriginalData_InspectionValue_NearestNeighbor {
            get {
                return ResourceManager.GetString("FinishedReport_OriginalData_InspectionValue_NearestNeighbor", resourceCulture);
            }
        }
    }
}
