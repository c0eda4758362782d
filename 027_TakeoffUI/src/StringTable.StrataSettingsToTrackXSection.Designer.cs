namespace Takeoff.UI {
    internal partial class StringTable {
        internal static string StrataSettings_SelectMaterial {
            get {
                return ResourceManager.GetString(d.l("", 59638), resourceCulture);
            }
        }
        internal static string TakeoffLayers_BuildSurface {
            get {
                return ResourceManager.GetString(d.l("", 60674), resourceCulture);
            }
        }
        internal static string TakeoffLayers_ChangeBoundaryFlag {
            get {
                return ResourceManager.GetString(d.l("", 61569), resourceCulture);
            }
        }
        internal static string TakeoffLayers_ChangeLayerCategory {
            get {
                return ResourceManager.GetString(d.l("", 61348), resourceCulture);
            }
        }
        internal static string TakeoffLayers_CreateSurface {
            get {
                return ResourceManager.GetString(d.l("", 61005), resourceCulture);
            }
        }
        internal static string TakeoffLayers_DeleteUnused {
            get {
                return ResourceManager.GetString(d.l("", 58214), resourceCulture);
            }
        }
        internal static string TakeoffLayers_DeleteUnusedMessage {
            get {
                return ResourceManager.GetString(d.l("", 57559), resourceCulture);
            }
        }
        internal static string TakeoffLayers_DeleteUnusedTitle {
            get {
                return ResourceManager.GetString(d.l("", 58116), resourceCulture);
            }
        }
        internal static string TakeoffLayers_DeleteUnusedWarning {
            get {
                return ResourceManager.GetString(d.l("", 63255), resourceCulture);
            }
        }
        internal static string TakeoffReport_ByMaterial {
            get {
                return ResourceManager.GetString(d.l("", 59874), resourceCulture);
            }
        }
        internal static string TakeoffReport_Caption {
            get {
                return ResourceManager.GetString(d.l("", 62400), resourceCulture);
            }
        }
        internal static string TakeoffReport_CombinedAOIs {
            get {
                return ResourceManager.GetString(d.l("", 58657), resourceCulture);
            }
        }
        internal static string TakeoffReport_CommandName {
            get {
                return ResourceManager.GetString(d.l("", 63515), resourceCulture);
            }
        }
        internal static string TakeoffReport_CurrentStyle {
            get {
                return ResourceManager.GetString(d.l("", 60881), resourceCulture);
            }
        }
        internal static string TakeoffReport_ExcelErrorCaption {
            get {
                return ResourceManager.GetString(d.l("", 57371), resourceCulture);
            }
        }
        internal static string TakeoffReport_ExcelLoadError {
            get {
                return ResourceManager.GetString(d.l("", 59384), resourceCulture);
            }
        }
        internal static string TakeoffReport_ExposedSurfaceMaterial {
            get {
                return ResourceManager.GetString(d.l("", 58707), resourceCulture);
            }
        }
        internal static string TakeoffReport_InTolerance {
            get {
                return ResourceManager.GetString(d.l("", 61018), resourceCulture);
            }
        }
        internal static string TakeoffReport_MaterialDoesNotExist {
            get {
                return ResourceManager.GetString(d.l("", 60683), resourceCulture);
            }
        }
        internal static string TakeoffReport_MaterialWarning {
            get {
                return ResourceManager.GetString(d.l("", 58469), resourceCulture);
            }
        }
        internal static string TakeoffReport_NoAoiBoundariesMultiple {
            get {
                return ResourceManager.GetString(d.l("", 57537), resourceCulture);
            }
        }
        internal static string TakeoffReport_NoAoiBoundariesSingle {
            get {
                return ResourceManager.GetString(d.l("", 57794), resourceCulture);
            }
        }
        internal static string TakeoffReport_NoBoundaries {
            get {
                return ResourceManager.GetString(d.l("", 59974), resourceCulture);
            }
        }
        internal static string TakeoffReport_NoDesignSurface {
            get {
                return ResourceManager.GetString(d.l("", 63191), resourceCulture);
            }
        }
        internal static string TakeoffReport_NoOriginalSurface {
            get {
                return ResourceManager.GetString(d.l("", 62299), resourceCulture);
            }
        }
        internal static string TakeoffReport_NoSection {
            get {
                return ResourceManager.GetString(d.l("", 63410), resourceCulture);
            }
        }
        internal static string TakeoffReport_NoSettings {
            get {
                return ResourceManager.GetString(d.l("", 62558), resourceCulture);
            }
        }
        internal static string TakeoffReport_ReportCannotBeCreated {
            get {
                return ResourceManager.GetString(d.l("", 59836), resourceCulture);
            }
        }
        internal static string TakeoffReport_ToolTip_Text {
            get {
                return ResourceManager.GetString(d.l("", 60396), resourceCulture);
            }
        }
        internal static string TakeoffReport_ToolTip_Title {
            get {
                return ResourceManager.GetString(d.l("", 57938), resourceCulture);
            }
        }
        internal static string TakeoffReportCmd_AOIDifferenceWarning {
            get {
                return ResourceManager.GetString(d.l("", 58374), resourceCulture);
            }
        }
        internal static string TakeoffReportCmd_AOIDifferenceWarningKeep {
            get {
                return ResourceManager.GetString(d.l("", 61894), resourceCulture);
            }
        }
        internal static string TakeoffReportCmd_NoBoundariesWarning {
            get {
                return ResourceManager.GetString(d.l("", 60130), resourceCulture);
            }
        }
        internal static string TakeoffReportCmd_PressOKorCancel {
            get {
                return ResourceManager.GetString(d.l("", 61524), resourceCulture);
            }
        }
        internal static string TakeoffReportStyle_Concise_Name {
            get {
                return ResourceManager.GetString(d.l("", 61297), resourceCulture);
            }
        }
        internal static string TakeoffReportStyle_Condensed_Name {
            get {
                return ResourceManager.GetString(d.l("", 61837), resourceCulture);
            }
        }
        internal static string TakeoffReportStyle_Custom_Name {
            get {
                return ResourceManager.GetString(d.l("", 58776), resourceCulture);
            }
        }
        internal static string TakeoffReportStyle_Excel_Name {
            get {
                return ResourceManager.GetString(d.l("", 57773), resourceCulture);
            }
        }
        internal static string TakeoffReportStyle_ExcelConcise_Name {
            get {
                return ResourceManager.GetString(d.l("", 59536), resourceCulture);
            }
        }
        internal static string TakeoffReportStyle_Explanatory_Name {
            get {
                return ResourceManager.GetString(d.l("", 62543), resourceCulture);
            }
        }
        internal static string TakeoffReportStyle_NewExcel_Name {
            get {
                return ResourceManager.GetString(d.l("", 57580), resourceCulture);
            }
        }
        internal static string TraceRasterLine_AlreadyTracing {
            get {
                return ResourceManager.GetString(d.l("", 58355), resourceCulture);
            }
        }
        internal static string TraceRasterLine_Caption {
            get {
                return ResourceManager.GetString(d.l("", 58418), resourceCulture);
            }
        }
        internal static string TraceRasterLine_CommandName {
            get {
                return ResourceManager.GetString(d.l("", 58345), resourceCulture);
            }
        }
        internal static string TraceRasterLine_CoordinateOutside {
            get {
                return ResourceManager.GetString(d.l("", 60577), resourceCulture);
            }
        }
        internal static string TraceRasterLine_DisplayOptions {
            get {
                return ResourceManager.GetString(d.l("", 59733), resourceCulture);
            }
        }
        internal static string TraceRasterLine_ImageNotSet {
            get {
                return ResourceManager.GetString(d.l("", 58957), resourceCulture);
            }
        }
        internal static string TraceRasterLine_InvalidCoordinate {
            get {
                return ResourceManager.GetString(d.l("", 63626), resourceCulture);
            }
        }
        internal static string TraceRasterLine_NoLineFound {
            get {
                return ResourceManager.GetString(d.l("", 60230), resourceCulture);
            }
        }
        internal static string TraceRasterLine_NoVerticesFound {
            get {
                return ResourceManager.GetString(d.l("", 59609), resourceCulture);
            }
        }
        internal static string TraceRasterLine_PickContinuationOfLine {
            get {
                return ResourceManager.GetString(d.l("", 59116), resourceCulture);
            }
        }
        internal static string TraceRasterLine_PickNextLineVertex {
            get {
                return ResourceManager.GetString(d.l("", 60227), resourceCulture);
            }
        }
        internal static string TraceRasterLine_PickOnNewLine {
            get {
                return ResourceManager.GetString(d.l("", 61523), resourceCulture);
            }
        }
        internal static string TraceRasterLine_PixelWithBackgroundColor {
            get {
                return ResourceManager.GetString(d.l("", 58986), resourceCulture);
            }
        }
        internal static string TraceRasterLine_VerticesRemovedFormat {
            get {
                return ResourceManager.GetString(d.l("", 63024), resourceCulture);
            }
        }
        internal static string TrackCrossSection_Caption {
            get {
                return ResourceManager.GetString(d.l("", 62448), resourceCulture);
            }
        }
        internal static string TrackCrossSection_CommandName {
            get {
                return ResourceManager.GetString(d.l("", 57906), resourceCulture);
            }
        }
        internal static string TrackCrossSection_ToolTip_Text {
            get {
                return ResourceManager.GetString(d.l("", 62839), resourceCulture);
            }
        }
        internal static string TrackCrossSection_ToolTip_Title {
            get {
                return ResourceManager.GetString(d.l("", 60177), resourceCulture);
            }
        }
        internal static string TrackXSection_LinesCreated {
            get {
                return ResourceManager.GetString(d.l("", 62197), resourceCulture);
            }
        }
    }
}
