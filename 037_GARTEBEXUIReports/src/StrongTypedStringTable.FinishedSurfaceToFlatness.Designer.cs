namespace GARTEBEX.UI.Reports {
    internal partial class StrongTypedStringTable {

        internal static string FinishedSurfaceReport_MinimumElevationLabel {
            get {
                return ResourceManager.GetString(d.l("", 58670), resourceCulture);
            }
        }
        
        internal static string FinishedSurfaceReport_NoErrorText {
            get {
                return ResourceManager.GetString(d.l("", 59902), resourceCulture);
            }
        }
        
        internal static string FinishedSurfaceReport_NoPpointInBoundary {
            get {
                return ResourceManager.GetString(d.l("", 61504), resourceCulture);
            }
        }
        
        internal static string FinishedSurfaceReport_NoteLabel {
            get {
                return ResourceManager.GetString(d.l("", 62914), resourceCulture);
            }
        }
        
        internal static string FinishedSurfaceReport_Options_EnlargeHeatmapArea_Description {
            get {
                return ResourceManager.GetString(d.l("", 57767), resourceCulture);
            }
        }
        
        internal static string FinishedSurfaceReport_Options_EnlargeHeatmapArea_Name {
            get {
                return ResourceManager.GetString(d.l("", 57866), resourceCulture);
            }
        }
        
        internal static string FinishedSurfaceReport_Options_OutputFrequencyTable_Description {
            get {
                return ResourceManager.GetString(d.l("", 61259), resourceCulture);
            }
        }
        
        internal static string FinishedSurfaceReport_Options_OutputFrequencyTable_Name {
            get {
                return ResourceManager.GetString(d.l("", 62068), resourceCulture);
            }
        }
        
        internal static string FinishedSurfaceReport_Options_OutputInspectData_Description {
            get {
                return ResourceManager.GetString(d.l("", 63032), resourceCulture);
            }
        }
        
        internal static string FinishedSurfaceReport_Options_OutputInspectData_Name {
            get {
                return ResourceManager.GetString(d.l("", 60448), resourceCulture);
            }
        }
        
        internal static string FinishedSurfaceReport_Options_OutputOriginalData_Description {
            get {
                return ResourceManager.GetString(d.l("", 60034), resourceCulture);
            }
        }
        
        internal static string FinishedSurfaceReport_Options_OutputOriginalData_Name {
            get {
                return ResourceManager.GetString(d.l("", 58579), resourceCulture);
            }
        }
        
        internal static string FinishedSurfaceReport_Options_OutputTextsInHeatmap_Description {
            get {
                return ResourceManager.GetString(d.l("", 58473), resourceCulture);
            }
        }
        
        internal static string FinishedSurfaceReport_Options_OutputTextsInHeatmap_Name {
            get {
                return ResourceManager.GetString(d.l("", 59032), resourceCulture);
            }
        }
        
        internal static string FinishedSurfaceReport_Options_ShowDistributionTable_Description {
            get {
                return ResourceManager.GetString(d.l("", 60691), resourceCulture);
            }
        }
        
        internal static string FinishedSurfaceReport_Options_ShowDistributionTable_Name {
            get {
                return ResourceManager.GetString(d.l("", 57526), resourceCulture);
            }
        }
        
        internal static string FinishedSurfaceReport_PdfFilter {
            get {
                return ResourceManager.GetString(d.l("", 61485), resourceCulture);
            }
        }
        
        internal static string FinishedSurfaceReport_PointLabel {
            get {
                return ResourceManager.GetString(d.l("", 61055), resourceCulture);
            }
        }
        
        internal static string FinishedSurfaceReport_PointNumberFormat {
            get {
                return ResourceManager.GetString(d.l("", 61704), resourceCulture);
            }
        }
        
        internal static string FinishedSurfaceReport_RejectedDataCountLabel {
            get {
                return ResourceManager.GetString(d.l("", 59180), resourceCulture);
            }
        }
        
        internal static string FinishedSurfaceReport_ResultLabel {
            get {
                return ResourceManager.GetString(d.l("", 59653), resourceCulture);
            }
        }
        
        internal static string FinishedSurfaceReport_SetDesignPointToGrid {
            get {
                return ResourceManager.GetString(d.l("", 61831), resourceCulture);
            }
        }
        
        internal static string FinishedSurfaceReport_SetInspectionPointToGrid {
            get {
                return ResourceManager.GetString(d.l("", 62355), resourceCulture);
            }
        }
        
        internal static string FinishedSurfaceReport_SettingTitleSeparator {
            get {
                return ResourceManager.GetString(d.l("", 59551), resourceCulture);
            }
        }
        
        internal static string FinishedSurfaceReport_Specification {
            get {
                return ResourceManager.GetString(d.l("", 58478), resourceCulture);
            }
        }
        
        internal static string FinishedSurfaceReport_SpecificationVersion {
            get {
                return ResourceManager.GetString(d.l("", 58971), resourceCulture);
            }
        }
        
        internal static string FinishedSurfaceReport_StandardEleavtionToleranceFormat {
            get {
                return ResourceManager.GetString(d.l("", 59288), resourceCulture);
            }
        }
        
        internal static string FinishedSurfaceReport_StandardLabel {
            get {
                return ResourceManager.GetString(d.l("", 60526), resourceCulture);
            }
        }
        
        internal static string FinishedSurfaceReport_StandardRejectableDataPercentFormat {
            get {
                return ResourceManager.GetString(d.l("", 59352), resourceCulture);
            }
        }
        
        internal static string FinishedSurfaceReport_StandardRequiredDataCountFormat {
            get {
                return ResourceManager.GetString(d.l("", 60976), resourceCulture);
            }
        }
        
        internal static string FinishedSurfaceReport_StandardVerticalRangeLabel {
            get {
                return ResourceManager.GetString(d.l("", 62284), resourceCulture);
            }
        }
        
        internal static string FinishedSurfaceReport_StationRangeLabel {
            get {
                return ResourceManager.GetString(d.l("", 57688), resourceCulture);
            }
        }
        
        internal static string FinishedSurfaceReport_Title {
            get {
                return ResourceManager.GetString(d.l("", 58864), resourceCulture);
            }
        }
        
        internal static string FinishedSurfaceReport_TypeLabel {
            get {
                return ResourceManager.GetString(d.l("", 59695), resourceCulture);
            }
        }
        
        internal static string FlatnessInspectionReport_CreatingReport {
            get {
                return ResourceManager.GetString(d.l("", 63225), resourceCulture);
            }
        }
        
        internal static string FlatnessInspectionReport_Description {
            get {
                return ResourceManager.GetString(d.l("", 57811), resourceCulture);
            }
        }
        
        internal static string FlatnessInspectionReport_GettingPointFromPointCloud {
            get {
                return ResourceManager.GetString(d.l("", 57841), resourceCulture);
            }
        }
        
        internal static string FlatnessInspectionReport_Item_BeginPoint {
            get {
                return ResourceManager.GetString(d.l("", 59344), resourceCulture);
            }
        }
        
        internal static string FlatnessInspectionReport_Item_ChangeValue {
            get {
                return ResourceManager.GetString(d.l("", 61323), resourceCulture);
            }
        }
        
        internal static string FlatnessInspectionReport_Item_ConstructionName {
            get {
                return ResourceManager.GetString(d.l("", 58147), resourceCulture);
            }
        }
        
        internal static string FlatnessInspectionReport_Item_DataCount {
            get {
                return ResourceManager.GetString(d.l("", 61745), resourceCulture);
            }
        }
        
        internal static string FlatnessInspectionReport_Item_Elevation {
            get {
                return ResourceManager.GetString(d.l("", 61431), resourceCulture);
            }
        }
        
        internal static string FlatnessInspectionReport_Item_EndPoint {
            get {
                return ResourceManager.GetString(d.l("", 58871), resourceCulture);
            }
        }
    }
}
