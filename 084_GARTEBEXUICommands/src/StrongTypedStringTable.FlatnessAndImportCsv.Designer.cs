namespace GARTEBEX.UI.Commands {
    public partial class StrongTypedStringTable {
        
        public static string FinishedSurfaceReportCmdUI_GridColumnName {
            get {
                return ResourceManager.GetString("FinishedSurfaceReportCmdUI_GridColumnName", resourceCulture);
            }
        }
        
        public static string FinishedSurfaceReportCmdUI_GridColumnNo {
            get {
                return ResourceManager.GetString("FinishedSurfaceReportCmdUI_GridColumnNo", resourceCulture);
            }
        }
        
        public static string FinishedSurfaceReportCmdUI_GridColumnTolerance {
            get {
                return ResourceManager.GetString("FinishedSurfaceReportCmdUI_GridColumnTolerance", resourceCulture);
            }
        }
        
        public static string FinishedSurfaceReportCmdUI_Question_FilterSelection {
            get {
                return ResourceManager.GetString("FinishedSurfaceReportCmdUI_Question_FilterSelection", resourceCulture);
            }
        }

        public static string FinishedSurfaceReportCmdUI_RiverEarthworkName {
            get {
                return ResourceManager.GetString("FinishedSurfaceReportCmdUI_RiverEarthworkName", resourceCulture);
            }
        }

        public static string FinishedSurfaceReportCmdUI_RoadEarthworkName {
            get {
                return ResourceManager.GetString("FinishedSurfaceReportCmdUI_RoadEarthworkName", resourceCulture);
            }
        }

        public static string FinishedSurfaceReportCmdUI_StationRangeConnector {
            get {
                return ResourceManager.GetString("FinishedSurfaceReportCmdUI_StationRangeConnector", resourceCulture);
            }
        }
        
        public static string FinishedSurfaceReportCmdUI_SubbaseFillingTypeName {
            get {
                return ResourceManager.GetString("FinishedSurfaceReportCmdUI_SubbaseFillingTypeName", resourceCulture);
            }
        }
        
        public static string FinishedSurfaceReportCmdUI_SubgradeFillingTypeName {
            get {
                return ResourceManager.GetString("FinishedSurfaceReportCmdUI_SubgradeFillingTypeName", resourceCulture);
            }
        }
        
        public static string FinishedSurfaceReportCmdUI_SurfaceClassificationCaption {
            get {
                return ResourceManager.GetString("FinishedSurfaceReportCmdUI_SurfaceClassificationCaption", resourceCulture);
            }
        }

        public static string FlatnessInspectionReportCmd_Caption {
            get {
                return ResourceManager.GetString("FlatnessInspectionReportCmd_Caption", resourceCulture);
            }
        }

        public static string FlatnessInspectionReportCmd_CommandName {
            get {
                return ResourceManager.GetString("FlatnessInspectionReportCmd_CommandName", resourceCulture);
            }
        }

        public static string FlatnessInspectionReportCmd_EnterOffset {
            get {
                return ResourceManager.GetString("FlatnessInspectionReportCmd_EnterOffset", resourceCulture);
            }
        }
        
        public static string FlatnessInspectionReportCmd_LineTooShort {
            get {
                return ResourceManager.GetString("FlatnessInspectionReportCmd_LineTooShort", resourceCulture);
            }
        }

        public static string FlatnessInspectionReportCmd_NotCreateCenterLine {
            get {
                return ResourceManager.GetString("FlatnessInspectionReportCmd_NotCreateCenterLine", resourceCulture);
            }
        }

        public static string FlatnessInspectionReportCmd_PointCloudNoPoint {
            get {
                return ResourceManager.GetString("FlatnessInspectionReportCmd_PointCloudNoPoint", resourceCulture);
            }
        }

        public static string FlatnessInspectionReportCmd_ReportDefinitionNotExist {
            get {
                return ResourceManager.GetString("FlatnessInspectionReportCmd_ReportDefinitionNotExist", resourceCulture);
            }
        }

        public static string FlatnessInspectionReportCmd_SelectCloseLine {
            get {
                return ResourceManager.GetString("FlatnessInspectionReportCmd_SelectCloseLine", resourceCulture);
            }
        }

        public static string FlatnessInspectionReportCmd_SelectLine {
            get {
                return ResourceManager.GetString("FlatnessInspectionReportCmd_SelectLine", resourceCulture);
            }
        }

        public static string FlatnessInspectionReportCmd_SelectPointCloud {
            get {
                return ResourceManager.GetString("FlatnessInspectionReportCmd_SelectPointCloud", resourceCulture);
            }
        }

        public static string FlatnessInspectionReportCmd_SpecifyStation {
            get {
                return ResourceManager.GetString("FlatnessInspectionReportCmd_SpecifyStation", resourceCulture);
            }
        }

        public static string FlatnessInspectionReportCmd_StationIsShort {
            get {
                return ResourceManager.GetString("FlatnessInspectionReportCmd_StationIsShort", resourceCulture);
            }
        }

        public static string GridEntityAndLayer_NewLayer {
            get {
                return ResourceManager.GetString("GridEntityAndLayer_NewLayer", resourceCulture);
            }
        }

        public static string ImportCSVIntoPointCloud_Caption {
            get {
                return ResourceManager.GetString("ImportCSVIntoPointCloud_Caption", resourceCulture);
            }
        }

        public static string ImportCSVIntoPointCloud_CommandName {
            get {
                return ResourceManager.GetString("ImportCSVIntoPointCloud_CommandName", resourceCulture);
            }
        }

        public static string ImportCSVIntoPointCloud_CreatingFile {
            get {
                return ResourceManager.GetString("ImportCSVIntoPointCloud_CreatingFile", resourceCulture);
            }
        }

        public static string ImportCSVIntoPointCloud_FileFilter {
            get {
                return ResourceManager.GetString("ImportCSVIntoPointCloud_FileFilter", resourceCulture);
            }
        }

        public static string ImportCSVIntoPointCloud_FileNotAccessible {
            get {
                return ResourceManager.GetString("ImportCSVIntoPointCloud_FileNotAccessible", resourceCulture);
            }
        }

        public static string ImportCSVIntoPointCloud_ImportFileNotExist {
            get {
                return ResourceManager.GetString("ImportCSVIntoPointCloud_ImportFileNotExist", resourceCulture);
            }
        }

        public static string ImportCSVIntoPointCloud_Item_UseAll {
            get {
                return ResourceManager.GetString("ImportCSVIntoPointCloud_Item_UseAll", resourceCulture);
            }
        }

        public static string ImportCSVIntoPointCloud_Item_UseFitst {
            get {
                return ResourceManager.GetString("ImportCSVIntoPointCloud_Item_UseFitst", resourceCulture);
            }
        }
        
        public static string ImportCSVIntoPointCloud_Item_UseLast {
            get {
                return ResourceManager.GetString("ImportCSVIntoPointCloud_Item_UseLast", resourceCulture);
            }
        }

        public static string ImportCSVIntoPointCloud_Item_UseLower {
            get {
                return ResourceManager.GetString("ImportCSVIntoPointCloud_Item_UseLower", resourceCulture);
            }
        }
        
        public static string ImportCSVIntoPointCloud_Item_UseUpper {
            get {
                return ResourceManager.GetString("ImportCSVIntoPointCloud_Item_UseUpper", resourceCulture);
            }
        }

        public static string ImportCSVIntoPointCloud_SelectImportFile {
            get {
                return ResourceManager.GetString("ImportCSVIntoPointCloud_SelectImportFile", resourceCulture);
            }
        }

        public static string ImportCSVIntoPointCloud_SelectSetting {
            get {
                return ResourceManager.GetString("ImportCSVIntoPointCloud_SelectSetting", resourceCulture);
            }
        }

        public static string ImportCSVIntoPointCloud_SettingEdit {
            get {
                return ResourceManager.GetString("ImportCSVIntoPointCloud_SettingEdit", resourceCulture);
            }
        }
        
        public static string ImportCSVIntoPointCloud_SettingNameCopy {
            get {
                return ResourceManager.GetString("ImportCSVIntoPointCloud_SettingNameCopy", resourceCulture);
            }
        }

        public static string ImportCSVIntoPointCloud_SettingNameDefault {
            get {
                return ResourceManager.GetString("ImportCSVIntoPointCloud_SettingNameDefault", resourceCulture);
            }
        }
        
        public static string ImportCSVIntoPointCloud_SettingNameOfTMC {
            get {
                return ResourceManager.GetString("ImportCSVIntoPointCloud_SettingNameOfTMC", resourceCulture);
            }
        }

        public static string ImportCSVIntoPointCloud_SettingNameOfWorksOS {
            get {
                return ResourceManager.GetString("ImportCSVIntoPointCloud_SettingNameOfWorksOS", resourceCulture);
            }
        }

        public static string ImportCSVIntoPointCloud_SettingNotAdjustFIle {
            get {
                return ResourceManager.GetString("ImportCSVIntoPointCloud_SettingNotAdjustFIle", resourceCulture);
            }
        }

        public static string ImportCSVIntoPointCloud_SettingsHandlerDescription {
            get {
                return ResourceManager.GetString("ImportCSVIntoPointCloud_SettingsHandlerDescription", resourceCulture);
            }
        }

        public static string ImportCSVSettingDialog_DuplicateField {
            get {
                return ResourceManager.GetString("ImportCSVSettingDialog_DuplicateField", resourceCulture);
            }
        }

        public static string ImportCSVSettingDialog_NameDuplicate {
            get {
                return ResourceManager.GetString("ImportCSVSettingDialog_NameDuplicate", resourceCulture);
            }
        }

        public static string ImportCSVSettingDialog_NameHasInvalidChar {
            get {
                return ResourceManager.GetString("ImportCSVSettingDialog_NameHasInvalidChar", resourceCulture);
            }
        }
    }
}
