namespace GARTEBEX.UI.Commands {
    public partial class StrongTypedStringTable {

        public static string DailyAsBuiltReportUI_ButtonManualRegistration {
            get {
                return ResourceManager.GetString(d.daw("", 63118), resourceCulture);
            }
        }

        public static string DailyAsBuiltReportUI_ButtonRemove {
            get {
                return ResourceManager.GetString(d.daw("", 63282), resourceCulture);
            }
        }

        public static string DailyAsBuiltReportUI_CheckSpecifyDate {
            get {
                return ResourceManager.GetString(d.daw("", 62115), resourceCulture);
            }
        }

        public static string DailyAsBuiltReportUI_CheckSpecifyTolerance {
            get {
                return ResourceManager.GetString(d.daw("", 57909), resourceCulture);
            }
        }

        public static string DailyAsBuiltReportUI_GroupPointsAndTolerance {
            get {
                return ResourceManager.GetString(d.daw("", 61575), resourceCulture);
            }
        }

        public static string DailyAsBuiltReportUI_GroupTargetPoints {
            get {
                return ResourceManager.GetString(d.daw("", 58180), resourceCulture);
            }
        }

        public static string DailyAsBuiltReportUI_LabelConstructionDateHeader {
            get {
                return ResourceManager.GetString(d.daw("", 62898), resourceCulture);
            }
        }

        public static string DailyAsBuiltReportUI_LabelCrownTolerance {
            get {
                return ResourceManager.GetString(d.daw("", 57949), resourceCulture);
            }
        }

        public static string DailyAsBuiltReportUI_LabelDesignSurface {
            get {
                return ResourceManager.GetString(d.daw("", 63155), resourceCulture);
            }
        }

        public static string DailyAsBuiltReportUI_LabelEarthworkType {
            get {
                return ResourceManager.GetString(d.daw("", 62726), resourceCulture);
            }
        }

        public static string DailyAsBuiltReportUI_LabelPointIDHeader {
            get {
                return ResourceManager.GetString(d.daw("", 62346), resourceCulture);
            }
        }

        public static string DailyAsBuiltReportUI_LabelPointList {
            get {
                return ResourceManager.GetString(d.daw("", 59846), resourceCulture);
            }
        }

        public static string DailyAsBuiltReportUI_LabelSlopeTolerance {
            get {
                return ResourceManager.GetString(d.daw("", 60263), resourceCulture);
            }
        }

        public static string DailyAsBuiltReportUI_LabelTargetPoints {
            get {
                return ResourceManager.GetString(d.daw("", 63564), resourceCulture);
            }
        }

        public static string DailyAsBuiltReportUI_LabelToleranceSettingHeader {
            get {
                return ResourceManager.GetString(d.daw("", 60549), resourceCulture);
            }
        }

        public static string DailyAsBuiltReportUI_TooltipAutoRegister {
            get {
                return ResourceManager.GetString(d.daw("", 61731), resourceCulture);
            }
        }

        public static string EditFinishedReportColors_Caption {
            get {
                return ResourceManager.GetString(d.daw("", 63479), resourceCulture);
            }
        }

        public static string EditFinishedReportColors_ColumnHeaderPercent {
            get {
                return ResourceManager.GetString(d.daw("", 62494), resourceCulture);
            }
        }

        public static string EditFinishedReportColors_CommandName {
            get {
                return ResourceManager.GetString(d.daw("", 62953), resourceCulture);
            }
        }

        public static string EditFinishedReportColors_EditColorButton {
            get {
                return ResourceManager.GetString(d.daw("", 57722), resourceCulture);
            }
        }

        public static string EditFinishedReportColors_PercentageSeparator {
            get {
                return ResourceManager.GetString(d.daw("", 63332), resourceCulture);
            }
        }

        public static string EditFinishedReportColors_SetDefaultColorMessage {
            get {
                return ResourceManager.GetString(d.daw("", 58170), resourceCulture);
            }
        }

        public static string EditFinishedReportColors_SetPreviousColorMessage {
            get {
                return ResourceManager.GetString(d.daw("", 62076), resourceCulture);
            }
        }

        public static string ExportSheetsToDwgDxf_Caption {
            get {
                return ResourceManager.GetString(d.daw("", 63517), resourceCulture);
            }
        }

        public static string ExportSheetsToDwgDxf_CommandName {
            get {
                return ResourceManager.GetString(d.daw("", 58506), resourceCulture);
            }
        }

        public static string ExportSheetsToDwgDxf_DefaultSheetPrefix {
            get {
                return ResourceManager.GetString(d.daw("", 57706), resourceCulture);
            }
        }

        public static string ExportSheetsToDwgDxf_InvalidOutputFolder {
            get {
                return ResourceManager.GetString(d.daw("", 59523), resourceCulture);
            }
        }

        public static string ExportSheetsToDwgDxf_InvalidPrefix {
            get {
                return ResourceManager.GetString(d.daw("", 61559), resourceCulture);
            }
        }

        public static string ExportSheetsToDwgDxf_OutputFolderNotExist {
            get {
                return ResourceManager.GetString(d.daw("", 60068), resourceCulture);
            }
        }

        public static string ExportSheetsToDwgDxf_PrefixHasInvalidChar {
            get {
                return ResourceManager.GetString(d.daw("", 59346), resourceCulture);
            }
        }

        public static string ExportSheetsToDwgDxf_SelectSheet {
            get {
                return ResourceManager.GetString(d.daw("", 60160), resourceCulture);
            }
        }

        public static string ExportToOtherCAD_Caption {
            get {
                return ResourceManager.GetString(d.daw("", 58769), resourceCulture);
            }
        }

        public static string ExportToOtherCAD_CommandName {
            get {
                return ResourceManager.GetString(d.daw("", 61639), resourceCulture);
            }
        }

        public static string ExportToTrendPoint_Caption {
            get {
                return ResourceManager.GetString(d.daw("", 63713), resourceCulture);
            }
        }

        public static string ExportToTrendPoint_CommandName {
            get {
                return ResourceManager.GetString(d.daw("", 62040), resourceCulture);
            }
        }

        public static string ExportToTrendPoint_EmptyFileName {
            get {
                return ResourceManager.GetString(d.daw("", 58738), resourceCulture);
            }
        }

        public static string ExportToTrendPoint_FileDescription {
            get {
                return ResourceManager.GetString(d.daw("", 58412), resourceCulture);
            }
        }

        public static string ExportToTrendPoint_InvalidDirectoryPath {
            get {
                return ResourceManager.GetString(d.daw("", 60005), resourceCulture);
            }
        }

        public static string ExportToTrendPoint_OverwritePrompt {
            get {
                return ResourceManager.GetString(d.daw("", 63174), resourceCulture);
            }
        }

        public static string ExportDORSATRA_Caption {
            get {
                return ResourceManager.GetString(d.daw("", 60814), resourceCulture);
            }
        }

        public static string ExportDorsatra_ConfirmToContinueExportProcess {
            get {
                return ResourceManager.GetString(d.daw("", 61630), resourceCulture);
            }
        }

        public static string ExportDORSATRA_ConmandName {
            get {
                return ResourceManager.GetString(d.daw("", 60002), resourceCulture);
            }
        }

        public static string ExportDorsatra_CreatedImageName {
            get {
                return ResourceManager.GetString(d.daw("", 62924), resourceCulture);
            }
        }

        public static string ExportDORSATRA_Edit {
            get {
                return ResourceManager.GetString(d.daw("", 62962), resourceCulture);
            }
        }

        public static string ExportDORSATRA_FailedToConvert {
            get {
                return ResourceManager.GetString(d.daw("", 61904), resourceCulture);
            }
        }

        public static string ExportDORSATRA_FailedToImport {
            get {
                return ResourceManager.GetString(d.daw("", 58433), resourceCulture);
            }
        }

        public static string ExportDorsatra_FailedToCreateImageFiles {
            get {
                return ResourceManager.GetString(d.daw("", 61349), resourceCulture);
            }
        }

        public static string ExportDorsatra_InvalidExportFolder {
            get {
                return ResourceManager.GetString(d.daw("", 62194), resourceCulture);
            }
        }

        public static string ExportDorsatra_NoCorridor {
            get {
                return ResourceManager.GetString(d.daw("", 58467), resourceCulture);
            }
        }

        public static string ExportDORSATRA_NoExportObject {
            get {
                return ResourceManager.GetString(d.daw("", 61458), resourceCulture);
            }
        }

        public static string ExportDorsatra_NoLicense {
            get {
                return ResourceManager.GetString(d.daw("", 63193), resourceCulture);
            }
        }

        public static string ExportDorsatra_NoOriginalGround {
            get {
                return ResourceManager.GetString(d.daw("", 63650), resourceCulture);
            }
        }

        public static string ExportDorsatra_SetExportFolder {
            get {
                return ResourceManager.GetString(d.daw("", 57384), resourceCulture);
            }
        }
    }
}
