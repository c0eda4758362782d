namespace GARTEBEX.UI.Reports {
    /// <summary>
    ///   String-table members of the reports, the calculators and the string export; each reads its resource by its own
    ///   name, as the table's other members do.
    /// </summary>
    internal partial class StrongTypedStringTable {

        /// <summary>
        /// Each getter looks its text up on every read; nothing is cached here.
        /// ResourceManager.GetString returns null when no entry of this name is found in
        /// resourceCulture or its fallback cultures, so an absent entry reaches callers as null,
        /// not as an exception. When resourceCulture is null, the current UI culture is used.
        /// </summary>
        internal static string FinishedReportCalculator_DefaultProcessModelName {
            get {
                return ResourceManager.GetString("FinishedReportCalculator_DefaultProcessModelName", resourceCulture);
            }
        }

        internal static string AccuracyVerificationTestReportEarthWork_NineCharacterKey {
            get {
                return ResourceManager.GetString("AccuracyVerificationTestReportEarthWork_NineCharacterKey", resourceCulture);
            }
        }

        internal static string AccuracyVerificationTestReportMMSEarthwork_CoordinateValueTLS {
            get {
                return ResourceManager.GetString("AccuracyVerificationTestReportMMSEarthwork_CoordinateValueTLS", resourceCulture);
            }
        }

        internal static string AccuracyVerificationTestReportMMSEarthwork_CoordinateValueTS {
            get {
                return ResourceManager.GetString("AccuracyVerificationTestReportMMSEarthwork_CoordinateValueTS", resourceCulture);
            }
        }

        internal static string AccuracyVerificationTestReportMMSEarthwork_DHorizontalX {
            get {
                return ResourceManager.GetString("AccuracyVerificationTestReportMMSEarthwork_DHorizontalX", resourceCulture);
            }
        }

        internal static string AccuracyVerificationTestReportMMSEarthwork_DHorizontalY {
            get {
                return ResourceManager.GetString("AccuracyVerificationTestReportMMSEarthwork_DHorizontalY", resourceCulture);
            }
        }

        internal static string AccuracyVerificationTestReportMMSEarthwork_DVertical {
            get {
                return ResourceManager.GetString("AccuracyVerificationTestReportMMSEarthwork_DVertical", resourceCulture);
            }
        }

        internal static string AccuracyVerificationTestReportMMSEarthwork_Key {
            get {
                return ResourceManager.GetString("AccuracyVerificationTestReportMMSEarthwork_Key", resourceCulture);
            }
        }

        internal static string AccuracyVerificationTestReportMMSEarthwork_MeasuredElevation {
            get {
                return ResourceManager.GetString("AccuracyVerificationTestReportMMSEarthwork_MeasuredElevation", resourceCulture);
            }
        }

        internal static string AccuracyVerificationTestReportMMSEarthwork_MeasurementData {
            get {
                return ResourceManager.GetString("AccuracyVerificationTestReportMMSEarthwork_MeasurementData", resourceCulture);
            }
        }

        internal static string AccuracyVerificationTestReportMMSEarthwork_MeasurementRecord {
            get {
                return ResourceManager.GetString("AccuracyVerificationTestReportMMSEarthwork_MeasurementRecord", resourceCulture);
            }
        }

        internal static string AccuracyVerificationTestReportMMSEarthwork_ObjectName {
            get {
                return ResourceManager.GetString("AccuracyVerificationTestReportMMSEarthwork_ObjectName", resourceCulture);
            }
        }

        internal static string AccuracyVerificationTestReportMMSEarthwork_PointIndex {
            get {
                return ResourceManager.GetString("AccuracyVerificationTestReportMMSEarthwork_PointIndex", resourceCulture);
            }
        }

        internal static string AccuracyVerificationTestReportMMSEarthwork_PointNumber {
            get {
                return ResourceManager.GetString("AccuracyVerificationTestReportMMSEarthwork_PointNumber", resourceCulture);
            }
        }

        internal static string AccuracyVerificationTestReportMMSEarthwork_VerificationDeviceHorizontal {
            get {
                return ResourceManager.GetString("AccuracyVerificationTestReportMMSEarthwork_VerificationDeviceHorizontal", resourceCulture);
            }
        }

        internal static string AccuracyVerificationTestReportMMSEarthwork_VerificationDeviceVertical {
            get {
                return ResourceManager.GetString("AccuracyVerificationTestReportMMSEarthwork_VerificationDeviceVertical", resourceCulture);
            }
        }

        internal static string AccuracyVerificationTestReportMMSEarthwork_VerificationDistanceIn3D {
            get {
                return ResourceManager.GetString("AccuracyVerificationTestReportMMSEarthwork_VerificationDistanceIn3D", resourceCulture);
            }
        }

        internal static string AccuracyVerificationTestReport_FormatCaption {
            get {
                return ResourceManager.GetString("AccuracyVerificationTestReport_FormatCaption", resourceCulture);
            }
        }

        internal static string AccuracyVerificationTestReport_ItemBaseNo {
            get {
                return ResourceManager.GetString("AccuracyVerificationTestReport_ItemBaseNo", resourceCulture);
            }
        }

        internal static string AccuracyVerificationTestReport_ItemDevice {
            get {
                return ResourceManager.GetString("AccuracyVerificationTestReport_ItemDevice", resourceCulture);
            }
        }

        internal static string AccuracyVerificationTestReport_ItemDeviceDesc {
            get {
                return ResourceManager.GetString("AccuracyVerificationTestReport_ItemDeviceDesc", resourceCulture);
            }
        }

        internal static string AccuracyVerificationTestReport_ItemDeviceVersion {
            get {
                return ResourceManager.GetString("AccuracyVerificationTestReport_ItemDeviceVersion", resourceCulture);
            }
        }

        internal static string AccuracyVerificationTestReport_ItemDiff {
            get {
                return ResourceManager.GetString("AccuracyVerificationTestReport_ItemDiff", resourceCulture);
            }
        }

        internal static string AccuracyVerificationTestReport_ItemDiffResult {
            get {
                return ResourceManager.GetString("AccuracyVerificationTestReport_ItemDiffResult", resourceCulture);
            }
        }

        internal static string AccuracyVerificationTestReport_ItemDiffUpperLimit {
            get {
                return ResourceManager.GetString("AccuracyVerificationTestReport_ItemDiffUpperLimit", resourceCulture);
            }
        }

        internal static string AccuracyVerificationTestReport_ItemDiff_MM {
            get {
                return ResourceManager.GetString("AccuracyVerificationTestReport_ItemDiff_MM", resourceCulture);
            }
        }

        internal static string AccuracyVerificationTestReport_ItemMethod {
            get {
                return ResourceManager.GetString("AccuracyVerificationTestReport_ItemMethod", resourceCulture);
            }
        }

        internal static string AccuracyVerificationTestReport_ItemPassHorizontal {
            get {
                return ResourceManager.GetString("AccuracyVerificationTestReport_ItemPassHorizontal", resourceCulture);
            }
        }

        internal static string AccuracyVerificationTestReport_ItemPassVertical {
            get {
                return ResourceManager.GetString("AccuracyVerificationTestReport_ItemPassVertical", resourceCulture);
            }
        }

        internal static string AccuracyVerificationTestReport_ItemTolerance {
            get {
                return ResourceManager.GetString("AccuracyVerificationTestReport_ItemTolerance", resourceCulture);
            }
        }

        internal static string AccuracyVerificationTestReport_Key_CompanyName {
            get {
                return ResourceManager.GetString("AccuracyVerificationTestReport_Key_CompanyName", resourceCulture);
            }
        }

        internal static string AccuracyVerificationTestReport_Key_DeviceMaker {
            get {
                return ResourceManager.GetString("AccuracyVerificationTestReport_Key_DeviceMaker", resourceCulture);
            }
        }

        internal static string AccuracyVerificationTestReport_Key_DeviceName {
            get {
                return ResourceManager.GetString("AccuracyVerificationTestReport_Key_DeviceName", resourceCulture);
            }
        }

        /// <summary>
        /// The literal keeps the spelling "Imange". A respelled literal would find no entry and
        /// return null.
        /// </summary>
        internal static string AccuracyVerificationTestReport_Key_ImangeInformation {
            get {
                return ResourceManager.GetString("AccuracyVerificationTestReport_Key_ImangeInformation", resourceCulture);
            }
        }

        internal static string AccuracyVerificationTestReport_Key_Place {
            get {
                return ResourceManager.GetString("AccuracyVerificationTestReport_Key_Place", resourceCulture);
            }
        }

        internal static string AccuracyVerificationTestReport_Key_SurveyDate {
            get {
                return ResourceManager.GetString("AccuracyVerificationTestReport_Key_SurveyDate", resourceCulture);
            }
        }

        internal static string AccuracyVerificationTestReport_Key_Temperature {
            get {
                return ResourceManager.GetString("AccuracyVerificationTestReport_Key_Temperature", resourceCulture);
            }
        }

        internal static string AccuracyVerificationTestReport_Key_Weather {
            get {
                return ResourceManager.GetString("AccuracyVerificationTestReport_Key_Weather", resourceCulture);
            }
        }

        internal static string AccuracyVerificationTestReport_Key_X {
            get {
                return ResourceManager.GetString("AccuracyVerificationTestReport_Key_X", resourceCulture);
            }
        }

        internal static string AccuracyVerificationTestReport_Key_Y {
            get {
                return ResourceManager.GetString("AccuracyVerificationTestReport_Key_Y", resourceCulture);
            }
        }

        internal static string AccuracyVerificationTestReport_Key_Z {
            get {
                return ResourceManager.GetString("AccuracyVerificationTestReport_Key_Z", resourceCulture);
            }
        }

        internal static string CheckPointCloudVerticalTolerance {
            get {
                return ResourceManager.GetString("CheckPointCloudVerticalTolerance", resourceCulture);
            }
        }

        internal static string CheckerName {
            get {
                return ResourceManager.GetString("CheckerName", resourceCulture);
            }
        }

        internal static string Common_CaptionOrganization {
            get {
                return ResourceManager.GetString("Common_CaptionOrganization", resourceCulture);
            }
        }

        internal static string Common_CaptionWorker {
            get {
                return ResourceManager.GetString("Common_CaptionWorker", resourceCulture);
            }
        }

        internal static string Exception_ForceValidValues {
            get {
                return ResourceManager.GetString("Exception_ForceValidValues", resourceCulture);
            }
        }

        internal static string ExportReport_MeasurementDate {
            get {
                return ResourceManager.GetString("ExportReport_MeasurementDate", resourceCulture);
            }
        }

        internal static string FinishedReport_OriginalData_ErrorCodeLabel {
            get {
                return ResourceManager.GetString("FinishedReport_OriginalData_ErrorCodeLabel", resourceCulture);
            }
        }

        internal static string FinishedSurfaceReport_DesignSlope {
            get {
                return ResourceManager.GetString("FinishedSurfaceReport_DesignSlope", resourceCulture);
            }
        }

        internal static string FinishedSurfaceReport_DesignSlopeAspectDirection {
            get {
                return ResourceManager.GetString("FinishedSurfaceReport_DesignSlopeAspectDirection", resourceCulture);
            }
        }

        internal static string FinishedSurfaceReport_DesignStatus {
            get {
                return ResourceManager.GetString("FinishedSurfaceReport_DesignStatus", resourceCulture);
            }
        }

        internal static string FinishedSurfaceReport_DesignVerticalOffset {
            get {
                return ResourceManager.GetString("FinishedSurfaceReport_DesignVerticalOffset", resourceCulture);
            }
        }

        internal static string FinishedSurfaceReport_Deviation {
            get {
                return ResourceManager.GetString("FinishedSurfaceReport_Deviation", resourceCulture);
            }
        }

        internal static string FinishedSurfaceReport_DeviceFrequency {
            get {
                return ResourceManager.GetString("FinishedSurfaceReport_DeviceFrequency", resourceCulture);
            }
        }

        internal static string FinishedSurfaceReport_FullDraw {
            get {
                return ResourceManager.GetString("FinishedSurfaceReport_FullDraw", resourceCulture);
            }
        }

        internal static string FinishedSurfaceReport_Grid_GridElevation {
            get {
                return ResourceManager.GetString("FinishedSurfaceReport_Grid_GridElevation", resourceCulture);
            }
        }

        /// <summary>
        /// The _L and _ST forms are separate entries, and each needs its own resource in every
        /// culture.
        /// </summary>
        internal static string FinishedSurfaceReport_HighestElevation_L {
            get {
                return ResourceManager.GetString("FinishedSurfaceReport_HighestElevation_L", resourceCulture);
            }
        }

        internal static string FinishedSurfaceReport_HighestElevation_ST {
            get {
                return ResourceManager.GetString("FinishedSurfaceReport_HighestElevation_ST", resourceCulture);
            }
        }

        /// <summary>
        /// "GreaterThen" and, further on, "LowerThen" stay as spelled. The literal must equal the
        /// entry's name.
        /// </summary>
        internal static string FinishedSurfaceReport_LegendGreaterThenRange {
            get {
                return ResourceManager.GetString("FinishedSurfaceReport_LegendGreaterThenRange", resourceCulture);
            }
        }

        internal static string FinishedSurfaceReport_LegendHeaderFill {
            get {
                return ResourceManager.GetString("FinishedSurfaceReport_LegendHeaderFill", resourceCulture);
            }
        }

        internal static string FinishedSurfaceReport_LegendHeaderGlyphs {
            get {
                return ResourceManager.GetString("FinishedSurfaceReport_LegendHeaderGlyphs", resourceCulture);
            }
        }

        internal static string FinishedSurfaceReport_LegendHeaderRange {
            get {
                return ResourceManager.GetString("FinishedSurfaceReport_LegendHeaderRange", resourceCulture);
            }
        }

        internal static string FinishedSurfaceReport_LegendInsufficientRange {
            get {
                return ResourceManager.GetString("FinishedSurfaceReport_LegendInsufficientRange", resourceCulture);
            }
        }

        internal static string FinishedSurfaceReport_LegendLowerThenRange {
            get {
                return ResourceManager.GetString("FinishedSurfaceReport_LegendLowerThenRange", resourceCulture);
            }
        }

        internal static string FinishedSurfaceReport_LegendStateComputed {
            get {
                return ResourceManager.GetString("FinishedSurfaceReport_LegendStateComputed", resourceCulture);
            }
        }

        internal static string FinishedSurfaceReport_LegendStateComputedInvalid {
            get {
                return ResourceManager.GetString("FinishedSurfaceReport_LegendStateComputedInvalid", resourceCulture);
            }
        }

        internal static string FinishedSurfaceReport_LegendStateDataNotFound {
            get {
                return ResourceManager.GetString("FinishedSurfaceReport_LegendStateDataNotFound", resourceCulture);
            }
        }

        internal static string FinishedSurfaceReport_LegendStateFeathering {
            get {
                return ResourceManager.GetString("FinishedSurfaceReport_LegendStateFeathering", resourceCulture);
            }
        }

        internal static string FinishedSurfaceReport_LegendStateLiquidationCollection {
            get {
                return ResourceManager.GetString("FinishedSurfaceReport_LegendStateLiquidationCollection", resourceCulture);
            }
        }

        internal static string FinishedSurfaceReport_LegendStateLiquidationZone {
            get {
                return ResourceManager.GetString("FinishedSurfaceReport_LegendStateLiquidationZone", resourceCulture);
            }
        }

        internal static string FinishedSurfaceReport_LegendStateManualExcluded {
            get {
                return ResourceManager.GetString("FinishedSurfaceReport_LegendStateManualExcluded", resourceCulture);
            }
        }

        internal static string FinishedSurfaceReport_LegendStateNotCalculated {
            get {
                return ResourceManager.GetString("FinishedSurfaceReport_LegendStateNotCalculated", resourceCulture);
            }
        }

        internal static string FinishedSurfaceReport_LegendToleranceRange {
            get {
                return ResourceManager.GetString("FinishedSurfaceReport_LegendToleranceRange", resourceCulture);
            }
        }

        internal static string FinishedSurfaceReport_LegendValueRange {
            get {
                return ResourceManager.GetString("FinishedSurfaceReport_LegendValueRange", resourceCulture);
            }
        }

        internal static string FinishedSurfaceReport_LocationLatitudeLongitude {
            get {
                return ResourceManager.GetString("FinishedSurfaceReport_LocationLatitudeLongitude", resourceCulture);
            }
        }

        internal static string FinishedSurfaceReport_NumberRejectedData {
            get {
                return ResourceManager.GetString("FinishedSurfaceReport_NumberRejectedData", resourceCulture);
            }
        }

        internal static string FinishedSurfaceReport_NumberRejectedData_Grid {
            get {
                return ResourceManager.GetString("FinishedSurfaceReport_NumberRejectedData_Grid", resourceCulture);
            }
        }

        internal static string FinishedSurfaceReport_ProfileFrontViewKey {
            get {
                return ResourceManager.GetString("FinishedSurfaceReport_ProfileFrontViewKey", resourceCulture);
            }
        }

        internal static string FinishedSurfaceReport_ProfileGridColorKey {
            get {
                return ResourceManager.GetString("FinishedSurfaceReport_ProfileGridColorKey", resourceCulture);
            }
        }

        internal static string FinishedSurfaceReport_ProfileImageName {
            get {
                return ResourceManager.GetString("FinishedSurfaceReport_ProfileImageName", resourceCulture);
            }
        }

        internal static string FinishedSurfaceReport_ProfileImageName2 {
            get {
                return ResourceManager.GetString("FinishedSurfaceReport_ProfileImageName2", resourceCulture);
            }
        }

        internal static string FinishedSurfaceReport_ReportDate {
            get {
                return ResourceManager.GetString("FinishedSurfaceReport_ReportDate", resourceCulture);
            }
        }

        internal static string FinishedSurfaceReport_ReportName {
            get {
                return ResourceManager.GetString("FinishedSurfaceReport_ReportName", resourceCulture);
            }
        }

        internal static string FinishedSurfaceReport_ScanningSource {
            get {
                return ResourceManager.GetString("FinishedSurfaceReport_ScanningSource", resourceCulture);
            }
        }

        internal static string FinishedSurfaceReport_SurfaceExtents_LowestX_L {
            get {
                return ResourceManager.GetString("FinishedSurfaceReport_SurfaceExtents_LowestX_L", resourceCulture);
            }
        }

        internal static string FinishedSurfaceReport_SurfaceExtents_LowestX_ST {
            get {
                return ResourceManager.GetString("FinishedSurfaceReport_SurfaceExtents_LowestX_ST", resourceCulture);
            }
        }

        internal static string FinishedSurfaceReport_SurfaceExtents_LowestY_L {
            get {
                return ResourceManager.GetString("FinishedSurfaceReport_SurfaceExtents_LowestY_L", resourceCulture);
            }
        }

        internal static string FinishedSurfaceReport_SurfaceExtents_LowestY_ST {
            get {
                return ResourceManager.GetString("FinishedSurfaceReport_SurfaceExtents_LowestY_ST", resourceCulture);
            }
        }

        internal static string FinishedSurfaceReport_SurfaceExtents_LowestZ_L {
            get {
                return ResourceManager.GetString("FinishedSurfaceReport_SurfaceExtents_LowestZ_L", resourceCulture);
            }
        }

        internal static string FinishedSurfaceReport_SurfaceExtents_LowestZ_ST {
            get {
                return ResourceManager.GetString("FinishedSurfaceReport_SurfaceExtents_LowestZ_ST", resourceCulture);
            }
        }

        internal static string FinishedSurfaceReport_TinyUnderDraw {
            get {
                return ResourceManager.GetString("FinishedSurfaceReport_TinyUnderDraw", resourceCulture);
            }
        }

        internal static string FinishedSurfaceReport_UnderDraw {
            get {
                return ResourceManager.GetString("FinishedSurfaceReport_UnderDraw", resourceCulture);
            }
        }

        internal static string FinishedSurface_ColorBasedOnDesignCut {
            get {
                return ResourceManager.GetString("FinishedSurface_ColorBasedOnDesignCut", resourceCulture);
            }
        }

        internal static string FinishedSurface_ColorBasedOnDesignFill {
            get {
                return ResourceManager.GetString("FinishedSurface_ColorBasedOnDesignFill", resourceCulture);
            }
        }

        internal static string FinishedSurface_ColorBasedOnDesignSlope {
            get {
                return ResourceManager.GetString("FinishedSurface_ColorBasedOnDesignSlope", resourceCulture);
            }
        }

        internal static string FinishedSurface_ColorBasedOnDesignStatus {
            get {
                return ResourceManager.GetString("FinishedSurface_ColorBasedOnDesignStatus", resourceCulture);
            }
        }

        internal static string FinishedSurface_ColorBasedOnDesignVerticalOffset {
            get {
                return ResourceManager.GetString("FinishedSurface_ColorBasedOnDesignVerticalOffset", resourceCulture);
            }
        }

        internal static string FinishedSurface_ColorBasedOnDifference {
            get {
                return ResourceManager.GetString("FinishedSurface_ColorBasedOnDifference", resourceCulture);
            }
        }

        internal static string FinishedSurface_ColorBasedOnNumberOfPoints {
            get {
                return ResourceManager.GetString("FinishedSurface_ColorBasedOnNumberOfPoints", resourceCulture);
            }
        }

        internal static string FinishedSurface_CutOrFill {
            get {
                return ResourceManager.GetString("FinishedSurface_CutOrFill", resourceCulture);
            }
        }

        internal static string FinishedSurface_FinishType {
            get {
                return ResourceManager.GetString("FinishedSurface_FinishType", resourceCulture);
            }
        }

        internal static string FinishedSurface_InterpolatedFinishedSurfaceElevation {
            get {
                return ResourceManager.GetString("FinishedSurface_InterpolatedFinishedSurfaceElevation", resourceCulture);
            }
        }

        internal static string FinishedSurface_StopWhen {
            get {
                return ResourceManager.GetString("FinishedSurface_StopWhen", resourceCulture);
            }
        }

        /// <summary>
        /// The lower-case x and y are part of the names, and the lookup matches case.
        /// </summary>
        internal static string GridBasedReport_Coordinate_x {
            get {
                return ResourceManager.GetString("GridBasedReport_Coordinate_x", resourceCulture);
            }
        }

        internal static string GridBasedReport_Coordinate_y {
            get {
                return ResourceManager.GetString("GridBasedReport_Coordinate_y", resourceCulture);
            }
        }

        internal static string GridBasedReport_PassingPreference {
            get {
                return ResourceManager.GetString("GridBasedReport_PassingPreference", resourceCulture);
            }
        }

        /// <summary>
        /// By default the lookup matches case, so the lower-case w in "Earthwork" must match the
        /// entry exactly.
        /// </summary>
        internal static string JapaneseEarthworkReport_SuffixEast {
            get {
                return ResourceManager.GetString("JapaneseEarthworkReport_SuffixEast", resourceCulture);
            }
        }

        internal static string JapaneseEarthworkReport_SuffixNorth {
            get {
                return ResourceManager.GetString("JapaneseEarthworkReport_SuffixNorth", resourceCulture);
            }
        }

        internal static string JapaneseEarthworkReport_VolumeHeader {
            get {
                return ResourceManager.GetString("JapaneseEarthworkReport_VolumeHeader", resourceCulture);
            }
        }

        internal static string PlanSlopeAllowable {
            get {
                return ResourceManager.GetString("PlanSlopeAllowable", resourceCulture);
            }
        }

        internal static string PointGroups_Id {
            get {
                return ResourceManager.GetString("PointGroups_Id", resourceCulture);
            }
        }

        internal static string ReportDevice {
            get {
                return ResourceManager.GetString("ReportDevice", resourceCulture);
            }
        }

        internal static string ReportDeviceNumber {
            get {
                return ResourceManager.GetString("ReportDeviceNumber", resourceCulture);
            }
        }

        internal static string ReportManager_ReportCommand {
            get {
                return ResourceManager.GetString("ReportManager_ReportCommand", resourceCulture);
            }
        }

        internal static string Report_Subcommand_OutputFolderFileEntry {
            get {
                return ResourceManager.GetString("Report_Subcommand_OutputFolderFileEntry", resourceCulture);
            }
        }

        internal static string ScanningSite {
            get {
                return ResourceManager.GetString("ScanningSite", resourceCulture);
            }
        }

        internal static string SettingTypeConverter_EquipmentType {
            get {
                return ResourceManager.GetString("SettingTypeConverter_EquipmentType", resourceCulture);
            }
        }

        internal static string SettingTypeConverter_SurveyStyle {
            get {
                return ResourceManager.GetString("SettingTypeConverter_SurveyStyle", resourceCulture);
            }
        }

        internal static string StringExportPdf_Legend {
            get {
                return ResourceManager.GetString("StringExportPdf_Legend", resourceCulture);
            }
        }

        internal static string StringExportPdf_Topsheet {
            get {
                return ResourceManager.GetString("StringExportPdf_Topsheet", resourceCulture);
            }
        }

        internal static string StringExport_FinishedPavementReport_OverheadView {
            get {
                return ResourceManager.GetString("StringExport_FinishedPavementReport_OverheadView", resourceCulture);
            }
        }

        /// <summary>
        /// Most texts in this group share a name with a ReportFieldType id. Where they differ, as
        /// Avg against Mean, Alignment against AlignmentName or PercentOverCut against OverCut,
        /// search by both names.
        /// </summary>
        internal static string StringExport_FinishedSurfaceReport_Alignment {
            get {
                return ResourceManager.GetString("StringExport_FinishedSurfaceReport_Alignment", resourceCulture);
            }
        }

        internal static string StringExport_FinishedSurfaceReport_AreaBetween {
            get {
                return ResourceManager.GetString("StringExport_FinishedSurfaceReport_AreaBetween", resourceCulture);
            }
        }

        internal static string StringExport_FinishedSurfaceReport_Avg {
            get {
                return ResourceManager.GetString("StringExport_FinishedSurfaceReport_Avg", resourceCulture);
            }
        }

        internal static string StringExport_FinishedSurfaceReport_CutArea {
            get {
                return ResourceManager.GetString("StringExport_FinishedSurfaceReport_CutArea", resourceCulture);
            }
        }

        internal static string StringExport_FinishedSurfaceReport_DeviceInformation {
            get {
                return ResourceManager.GetString("StringExport_FinishedSurfaceReport_DeviceInformation", resourceCulture);
            }
        }

        internal static string StringExport_FinishedSurfaceReport_ExecuteTime {
            get {
                return ResourceManager.GetString("StringExport_FinishedSurfaceReport_ExecuteTime", resourceCulture);
            }
        }

        internal static string StringExport_FinishedSurfaceReport_FileName {
            get {
                return ResourceManager.GetString("StringExport_FinishedSurfaceReport_FileName", resourceCulture);
            }
        }

        internal static string StringExport_FinishedSurfaceReport_FillArea {
            get {
                return ResourceManager.GetString("StringExport_FinishedSurfaceReport_FillArea", resourceCulture);
            }
        }

        internal static string StringExport_FinishedSurfaceReport_GridInterval {
            get {
                return ResourceManager.GetString("StringExport_FinishedSurfaceReport_GridInterval", resourceCulture);
            }
        }

        internal static string StringExport_FinishedSurfaceReport_GridSize {
            get {
                return ResourceManager.GetString("StringExport_FinishedSurfaceReport_GridSize", resourceCulture);
            }
        }

        internal static string StringExport_FinishedSurfaceReport_HVToleranceRange {
            get {
                return ResourceManager.GetString("StringExport_FinishedSurfaceReport_HVToleranceRange", resourceCulture);
            }
        }

        internal static string StringExport_FinishedSurfaceReport_HistogramView {
            get {
                return ResourceManager.GetString("StringExport_FinishedSurfaceReport_HistogramView", resourceCulture);
            }
        }

        internal static string StringExport_FinishedSurfaceReport_Max {
            get {
                return ResourceManager.GetString("StringExport_FinishedSurfaceReport_Max", resourceCulture);
            }
        }

        internal static string StringExport_FinishedSurfaceReport_MaxDesignOffset {
            get {
                return ResourceManager.GetString("StringExport_FinishedSurfaceReport_MaxDesignOffset", resourceCulture);
            }
        }

        internal static string StringExport_FinishedSurfaceReport_Min {
            get {
                return ResourceManager.GetString("StringExport_FinishedSurfaceReport_Min", resourceCulture);
            }
        }

        internal static string StringExport_FinishedSurfaceReport_ModelInformation {
            get {
                return ResourceManager.GetString("StringExport_FinishedSurfaceReport_ModelInformation", resourceCulture);
            }
        }

        internal static string StringExport_FinishedSurfaceReport_PercentOverCut {
            get {
                return ResourceManager.GetString("StringExport_FinishedSurfaceReport_PercentOverCut", resourceCulture);
            }
        }

        internal static string StringExport_FinishedSurfaceReport_PercentUnderFill {
            get {
                return ResourceManager.GetString("StringExport_FinishedSurfaceReport_PercentUnderFill", resourceCulture);
            }
        }

        internal static string StringExport_FinishedSurfaceReport_PercentWithinTolerance {
            get {
                return ResourceManager.GetString("StringExport_FinishedSurfaceReport_PercentWithinTolerance", resourceCulture);
            }
        }

        internal static string StringExport_FinishedSurfaceReport_Project {
            get {
                return ResourceManager.GetString("StringExport_FinishedSurfaceReport_Project", resourceCulture);
            }
        }

        internal static string StringExport_FinishedSurfaceReport_PtsUsed {
            get {
                return ResourceManager.GetString("StringExport_FinishedSurfaceReport_PtsUsed", resourceCulture);
            }
        }

        internal static string StringExport_FinishedSurfaceReport_StationRange {
            get {
                return ResourceManager.GetString("StringExport_FinishedSurfaceReport_StationRange", resourceCulture);
            }
        }

        internal static string StringExport_FinishedSurfaceReport_StndDev {
            get {
                return ResourceManager.GetString("StringExport_FinishedSurfaceReport_StndDev", resourceCulture);
            }
        }

        internal static string StringExport_FinishedSurfaceReport_Surface {
            get {
                return ResourceManager.GetString("StringExport_FinishedSurfaceReport_Surface", resourceCulture);
            }
        }

        internal static string StringExport_FinishedSurfaceReport_Title {
            get {
                return ResourceManager.GetString("StringExport_FinishedSurfaceReport_Title", resourceCulture);
            }
        }

        internal static string StringExport_FinishedSurfaceReport_TruckCount {
            get {
                return ResourceManager.GetString("StringExport_FinishedSurfaceReport_TruckCount", resourceCulture);
            }
        }

        internal static string StringExport_SingleFinishedPavementReport_OverheadView {
            get {
                return ResourceManager.GetString("StringExport_SingleFinishedPavementReport_OverheadView", resourceCulture);
            }
        }

        /// <summary>
        /// "Trigraph" stays as it stands in the literal. Only the literal is matched against the
        /// resource entry, not the property name.
        /// </summary>
        internal static string StringExport_SingleFinishedPavementReport_XAxisTrigraph {
            get {
                return ResourceManager.GetString("StringExport_SingleFinishedPavementReport_XAxisTrigraph", resourceCulture);
            }
        }

        internal static string StringExport_SingleFinishedSurfaceReport_Histogram {
            get {
                return ResourceManager.GetString("StringExport_SingleFinishedSurfaceReport_Histogram", resourceCulture);
            }
        }

        internal static string TargetsFinishedSurfaceReport_LocationCoordinatesX {
            get {
                return ResourceManager.GetString("TargetsFinishedSurfaceReport_LocationCoordinatesX", resourceCulture);
            }
        }

        internal static string TargetsFinishedSurfaceReport_LocationCoordinatesY {
            get {
                return ResourceManager.GetString("TargetsFinishedSurfaceReport_LocationCoordinatesY", resourceCulture);
            }
        }

        internal static string TargetsFinishedSurfaceReport_LocationCoordinatesZ {
            get {
                return ResourceManager.GetString("TargetsFinishedSurfaceReport_LocationCoordinatesZ", resourceCulture);
            }
        }

        internal static string Targets_Color {
            get {
                return ResourceManager.GetString("Targets_Color", resourceCulture);
            }
        }

        internal static string Targets_ID {
            get {
                return ResourceManager.GetString("Targets_ID", resourceCulture);
            }
        }

        internal static string Targets_Intensity {
            get {
                return ResourceManager.GetString("Targets_Intensity", resourceCulture);
            }
        }

        internal static string Targets_Location {
            get {
                return ResourceManager.GetString("Targets_Location", resourceCulture);
            }
        }

        internal static string Targets_Location2DEasting {
            get {
                return ResourceManager.GetString("Targets_Location2DEasting", resourceCulture);
            }
        }

        internal static string Targets_Location2DNorthing {
            get {
                return ResourceManager.GetString("Targets_Location2DNorthing", resourceCulture);
            }
        }

        internal static string Targets_Quality {
            get {
                return ResourceManager.GetString("Targets_Quality", resourceCulture);
            }
        }

        internal static string Targets_Timestamp {
            get {
                return ResourceManager.GetString("Targets_Timestamp", resourceCulture);
            }
        }

        internal static string TimePeriodFilterControl_Comment {
            get {
                return ResourceManager.GetString("TimePeriodFilterControl_Comment", resourceCulture);
            }
        }

        internal static string WorkerCompany {
            get {
                return ResourceManager.GetString("WorkerCompany", resourceCulture);
            }
        }

    }
}
