namespace GARTEBEX.UI.Commands
{
    using System;
    
    
    public partial class StrongTypedStringTable {
        
        /// <summary>
        ///   Looks up a localized string similar to Please specify Import Files..
        /// </summary>
        public static string ExportDorsatra_SpecifyImportFiles {
            get {
                return ResourceManager.GetString("ExportDorsatra_SpecifyImportFiles", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to New Setting.
        /// </summary>
        public static string ExportDorsatraSetting_DefaultNewName {
            get {
                return ResourceManager.GetString("ExportDorsatraSetting_DefaultNewName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to All Points and Lines;;Point;10.0;False.
        /// </summary>
        public static string ExportDorsatraSetting_DefaultSettingCADFilter {
            get {
                return ResourceManager.GetString("ExportDorsatraSetting_DefaultSettingCADFilter", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to All Points and Lines;;Point;10.0;True.
        /// </summary>
        public static string ExportDorsatraSetting_DefaultSettingCADNonFilter {
            get {
                return ResourceManager.GetString("ExportDorsatraSetting_DefaultSettingCADNonFilter", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to All Points and Lines;;Point;2.0;True.
        /// </summary>
        public static string ExportDorsatraSetting_DefaultSettingImange {
            get {
                return ResourceManager.GetString("ExportDorsatraSetting_DefaultSettingImange", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to All Points;;Point;10.0;True.
        /// </summary>
        public static string ExportDorsatraSetting_DefaultSettingPoint {
            get {
                return ResourceManager.GetString("ExportDorsatraSetting_DefaultSettingPoint", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to PointClouds;;Point;2.0;True.
        /// </summary>
        public static string ExportDorsatraSetting_DefaultSettingPointCloud {
            get {
                return ResourceManager.GetString("ExportDorsatraSetting_DefaultSettingPointCloud", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to PointClouds;;Point;2.0;False.
        /// </summary>
        public static string ExportDorsatraSetting_DefaultSettingPointCloudIndividually {
            get {
                return ResourceManager.GetString("ExportDorsatraSetting_DefaultSettingPointCloudIndividually", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to All Points and Lines;;Point;2.0;True.
        /// </summary>
        public static string ExportDorsatraSetting_DefaultSettingRoad {
            get {
                return ResourceManager.GetString("ExportDorsatraSetting_DefaultSettingRoad", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to All Points and Lines;;Point;10.0;True.
        /// </summary>
        public static string ExportDorsatraSetting_DefaultSettingSurface {
            get {
                return ResourceManager.GetString("ExportDorsatraSetting_DefaultSettingSurface", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Dorsatra Settings File.
        /// </summary>
        public static string ExportDorsatraSetting_FileDescription {
            get {
                return ResourceManager.GetString("ExportDorsatraSetting_FileDescription", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Line.
        /// </summary>
        public static string ExportDorsatraSetting_FilterLine {
            get {
                return ResourceManager.GetString("ExportDorsatraSetting_FilterLine", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Number.
        /// </summary>
        public static string ExportDorsatraSetting_FilterNumber {
            get {
                return ResourceManager.GetString("ExportDorsatraSetting_FilterNumber", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Point.
        /// </summary>
        public static string ExportDorsatraSetting_FilterPoint {
            get {
                return ResourceManager.GetString("ExportDorsatraSetting_FilterPoint", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Text.
        /// </summary>
        public static string ExportDorsatraSetting_FilterText {
            get {
                return ResourceManager.GetString("ExportDorsatraSetting_FilterText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Your Custom settings will be changed to Default Settings. Do you want to proceed?.
        /// </summary>
        public static string ExportDorsatraSettingsDialog_AllDafault {
            get {
                return ResourceManager.GetString("ExportDorsatraSettingsDialog_AllDafault", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Default settings file is as same as setting in the folder. Do you want to override it?.
        /// </summary>
        public static string ExportDorsatraSettingsDialog_CheckOverrideSettingFile {
            get {
                return ResourceManager.GetString("ExportDorsatraSettingsDialog_CheckOverrideSettingFile", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Please input filter text.
        /// </summary>
        public static string ExportDorsatraSettingsDialog_EnterFilterText {
            get {
                return ResourceManager.GetString("ExportDorsatraSettingsDialog_EnterFilterText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Export Dorsatra Settings.
        /// </summary>
        public static string ExportDorsatraSettingsDialog_ExportDialogTitle {
            get {
                return ResourceManager.GetString("ExportDorsatraSettingsDialog_ExportDialogTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to {0} of {1} settings exported..
        /// </summary>
        public static string ExportDorsatraSettingsDialog_ExportedSettingCount {
            get {
                return ResourceManager.GetString("ExportDorsatraSettingsDialog_ExportedSettingCount", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to This filter already exists..
        /// </summary>
        public static string ExportDorsatraSettingsDialog_FilterIsDuplicate {
            get {
                return ResourceManager.GetString("ExportDorsatraSettingsDialog_FilterIsDuplicate", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Import Dorsatra Settings.
        /// </summary>
        public static string ExportDorsatraSettingsDialog_ImportDialogTitle {
            get {
                return ResourceManager.GetString("ExportDorsatraSettingsDialog_ImportDialogTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Please enter interval bigger than 10..
        /// </summary>
        public static string ExportDorsatraSettingsDialog_InvalidInterval {
            get {
                return ResourceManager.GetString("ExportDorsatraSettingsDialog_InvalidInterval", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The Setting Name is invalid..
        /// </summary>
        public static string ExportDorsatraSettingsDialog_InvalidName {
            get {
                return ResourceManager.GetString("ExportDorsatraSettingsDialog_InvalidName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Please input image pixel size between 0 and 5..
        /// </summary>
        public static string ExportDorsatraSettingsDialog_InvalidPixel {
            get {
                return ResourceManager.GetString("ExportDorsatraSettingsDialog_InvalidPixel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Please select some layer..
        /// </summary>
        public static string ExportDorsatraSettingsDialog_NoLayerFilter {
            get {
                return ResourceManager.GetString("ExportDorsatraSettingsDialog_NoLayerFilter", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Please export CAD or DWG, From the Export Dorsatra Setting Dialog..
        /// </summary>
        public static string ExportDorsatraSettingsDialog_NoOutputObject {
            get {
                return ResourceManager.GetString("ExportDorsatraSettingsDialog_NoOutputObject", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to No Dorsatra setting file in the folder..
        /// </summary>
        public static string ExportDorsatraSettingsDialog_NoSettingsInFolder {
            get {
                return ResourceManager.GetString("ExportDorsatraSettingsDialog_NoSettingsInFolder", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The Setting Name is duplicate with one in your profile. Do you want to overwrite?.
        /// </summary>
        public static string ExportDorsatraSettingsDialog_SettingNameDuplicateToImport {
            get {
                return ResourceManager.GetString("ExportDorsatraSettingsDialog_SettingNameDuplicateToImport", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The Setting Name cannot contains any of the following characters: /:*?&lt;&gt;|&quot;.
        /// </summary>
        public static string ExportDorsatraSettingsDialog_SettingNameHasInvalidChar {
            get {
                return ResourceManager.GetString("ExportDorsatraSettingsDialog_SettingNameHasInvalidChar", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to This setting name is used, Please use another name.
        /// </summary>
        public static string ExportDorsatraSettingsDialog_SettingNameIsDuplicate {
            get {
                return ResourceManager.GetString("ExportDorsatraSettingsDialog_SettingNameIsDuplicate", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Setting Name cannot be empty..
        /// </summary>
        public static string ExportDorsatraSettingsDialog_SettingNameIsEmpty {
            get {
                return ResourceManager.GetString("ExportDorsatraSettingsDialog_SettingNameIsEmpty", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Dorsatra Object|*.DorsatraObjectsSettings.xml.
        /// </summary>
        public static string ExportDorsatraSettingsDialog_DorsatraSettingFilter {
            get {
                return ResourceManager.GetString("ExportDorsatraSettingsDialog_DorsatraSettingFilter", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Getting Features Points....
        /// </summary>
        public static string FeaturePointExtractEngine_Progress_GettingFeaturePoints {
            get {
                return ResourceManager.GetString("FeaturePointExtractEngine_Progress_GettingFeaturePoints", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Getting All points....
        /// </summary>
        public static string FeaturePointExtractEngine_Progress_GettingPoints {
            get {
                return ResourceManager.GetString("FeaturePointExtractEngine_Progress_GettingPoints", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Searching for point features....
        /// </summary>
        public static string FeaturePointExtractEngine_Progress_SearchingPointFeatures {
            get {
                return ResourceManager.GetString("FeaturePointExtractEngine_Progress_SearchingPointFeatures", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Finished Pavement Report.
        /// </summary>
        public static string FinishedPavementReport_Caption {
            get {
                return ResourceManager.GetString("FinishedPavementReport_Caption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to FinishedPavementReport.
        /// </summary>
        public static string FinishedPavementReport_CommandName {
            get {
                return ResourceManager.GetString("FinishedPavementReport_CommandName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Creating Preview of FinishedPavementReport....
        /// </summary>
        public static string FinishedPavementReport_CreatingPreview {
            get {
                return ResourceManager.GetString("FinishedPavementReport_CreatingPreview", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Grid size should be bigger than Pavement Scan Grid Size..
        /// </summary>
        public static string FinishedPavementReport_EnterBiggerThanGridSize {
            get {
                return ResourceManager.GetString("FinishedPavementReport_EnterBiggerThanGridSize", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Value should be bigger than 0..
        /// </summary>
        public static string FinishedPavementReport_EnterBiggerZero {
            get {
                return ResourceManager.GetString("FinishedPavementReport_EnterBiggerZero", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The Value should be multiple of Pavement Scan Grid Size..
        /// </summary>
        public static string FinishedPavementReport_EnterMaltipleSize {
            get {
                return ResourceManager.GetString("FinishedPavementReport_EnterMaltipleSize", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Average.
        /// </summary>
        public static string FinishedPavementReport_InspectionValue_Average {
            get {
                return ResourceManager.GetString("FinishedPavementReport_InspectionValue_Average", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Average Error.
        /// </summary>
        public static string FinishedPavementReport_InspectionValue_AverageError {
            get {
                return ResourceManager.GetString("FinishedPavementReport_InspectionValue_AverageError", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Mode Error.
        /// </summary>
        public static string FinishedPavementReport_InspectionValue_ModeError {
            get {
                return ResourceManager.GetString("FinishedPavementReport_InspectionValue_ModeError", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Invalid value.
        /// </summary>
        public static string FinishedPavementReport_InvalidValue {
            get {
                return ResourceManager.GetString("FinishedPavementReport_InvalidValue", resourceCulture);
            }
        }
    }
}
