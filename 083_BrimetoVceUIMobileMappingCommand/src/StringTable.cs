namespace Brimeto.Vce.UI.MobileMappingCommands {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "17.0.0.0")]
    [System.Diagnostics.DebuggerNonUserCodeAttribute()]
    internal partial class StringTable {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal StringTable() {
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if ((resourceMan == null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager(global::d.l("", 57521), typeof(StringTable).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }

        internal static string CannotSaveDuringImport {
            get {
                return ResourceManager.GetString(global::d.l("", 62420), resourceCulture);
            }
        }

        internal static string Do_you_want_to_resume_BRAVIBEX_import {
            get {
                return ResourceManager.GetString(global::d.l("", 57532), resourceCulture);
            }
        }

        internal static string GenericRunViewCmd_Caption {
            get {
                return ResourceManager.GetString(global::d.l("", 63229), resourceCulture);
            }
        }

        internal static string GenericRunViewCmd_CommandName {
            get {
                return ResourceManager.GetString(global::d.l("", 63528), resourceCulture);
            }
        }

        internal static string Import_was_broken {
            get {
                return ResourceManager.GetString(global::d.l("", 57809), resourceCulture);
            }
        }

        internal static string Importer_InvalidCharacters {
            get {
                return ResourceManager.GetString(global::d.l("", 59930), resourceCulture);
            }
        }

        internal static string ManualCameraCalibration_Caption {
            get {
                return ResourceManager.GetString(global::d.l("", 61191), resourceCulture);
            }
        }

        internal static string ManualCameraCalibration_CommandName {
            get {
                return ResourceManager.GetString(global::d.l("", 58878), resourceCulture);
            }
        }

        internal static string ManualCameraCalibration_No_images_in_station {
            get {
                return ResourceManager.GetString(global::d.l("", 63620), resourceCulture);
            }
        }

        internal static string ManualCameraCalibration_No_stations_in_run {
            get {
                return ResourceManager.GetString(global::d.l("", 60545), resourceCulture);
            }
        }

        internal static string ManualCameraCalibrationMx7_Caption {
            get {
                return ResourceManager.GetString(global::d.l("", 61820), resourceCulture);
            }
        }

        internal static string ManualCameraCalibrationMx7_CommandName {
            get {
                return ResourceManager.GetString(global::d.l("", 60546), resourceCulture);
            }
        }

        internal static string ManualCameraCalibrationMxdb_Caption {
            get {
                return ResourceManager.GetString(global::d.l("", 61896), resourceCulture);
            }
        }

        internal static string ManualCameraCalibrationMxdb_CommandName {
            get {
                return ResourceManager.GetString(global::d.l("", 62378), resourceCulture);
            }
        }

        internal static string MergeRegistrationTrajectoriesFinished {
            get {
                return ResourceManager.GetString(global::d.l("", 61204), resourceCulture);
            }
        }

        internal static string MergeRegistrationTrajectoriesInitialTrajectoryNotFound {
            get {
                return ResourceManager.GetString(global::d.l("", 59115), resourceCulture);
            }
        }

        internal static string MissionTrajectoryPlots_ToolTip_Text {
            get {
                return ResourceManager.GetString(global::d.l("", 60879), resourceCulture);
            }
        }

        internal static string MissionTrajectoryPlots_ToolTip_Title {
            get {
                return ResourceManager.GetString(global::d.l("", 61174), resourceCulture);
            }
        }

        internal static string MobileMapping_not_enough_space_before_import {
            get {
                return ResourceManager.GetString(global::d.l("", 61343), resourceCulture);
            }
        }

        internal static string MobileMapping_not_enough_space_to_export {
            get {
                return ResourceManager.GetString(global::d.l("", 61540), resourceCulture);
            }
        }

        internal static string MobileMapping_not_enough_space_to_save_project {
            get {
                return ResourceManager.GetString(global::d.l("", 61781), resourceCulture);
            }
        }

        internal static string MobileMapping_recommend_to_save_project {
            get {
                return ResourceManager.GetString(global::d.l("", 59580), resourceCulture);
            }
        }

        internal static string MobileMapping_Term {
            get {
                return ResourceManager.GetString(global::d.l("", 58326), resourceCulture);
            }
        }

        internal static string MobileMappingBackwardPlanarView_ToolTip_Text {
            get {
                return ResourceManager.GetString(global::d.l("", 58650), resourceCulture);
            }
        }

        internal static string MobileMappingBackwardPlanarView_ToolTip_Title {
            get {
                return ResourceManager.GetString(global::d.l("", 63727), resourceCulture);
            }
        }

        internal static string MobileMappingBatch_Term {
            get {
                return ResourceManager.GetString(global::d.l("", 58642), resourceCulture);
            }
        }

        internal static string MobileMappingBatchExportParams_Caption {
            get {
                return ResourceManager.GetString(global::d.l("", 59653), resourceCulture);
            }
        }

        internal static string MobileMappingBatchExportParams_CommandName {
            get {
                return ResourceManager.GetString(global::d.l("", 61033), resourceCulture);
            }
        }

        internal static string MobileMappingBatchFile_BatchParameters_Edit {
            get {
                return ResourceManager.GetString(global::d.l("", 60423), resourceCulture);
            }
        }

        internal static string MobileMappingBatchFile_Project_Edit {
            get {
                return ResourceManager.GetString(global::d.l("", 59007), resourceCulture);
            }
        }

        internal static string MobileMappingBatchFile_Trajectory_Edit {
            get {
                return ResourceManager.GetString(global::d.l("", 59928), resourceCulture);
            }
        }

        internal static string MobileMappingBatchFile_VCEProjectPath_Edit {
            get {
                return ResourceManager.GetString(global::d.l("", 60080), resourceCulture);
            }
        }

        internal static string MobileMappingBatchMission_Mission_Edit {
            get {
                return ResourceManager.GetString(global::d.l("", 62391), resourceCulture);
            }
        }

        internal static string MobileMappingCalibrateCameras_Caption {
            get {
                return ResourceManager.GetString(global::d.l("", 57942), resourceCulture);
            }
        }

        internal static string MobileMappingCalibrateCameras_CommandName {
            get {
                return ResourceManager.GetString(global::d.l("", 60602), resourceCulture);
            }
        }

        internal static string MobileMappingCalibrateScanners_Caption {
            get {
                return ResourceManager.GetString(global::d.l("", 60837), resourceCulture);
            }
        }

        internal static string MobileMappingCalibrateScanners_CommandName {
            get {
                return ResourceManager.GetString(global::d.l("", 58833), resourceCulture);
            }
        }

        internal static string MobileMappingExportCalibration_Caption {
            get {
                return ResourceManager.GetString(global::d.l("", 57548), resourceCulture);
            }
        }

        internal static string MobileMappingExportCalibration_CommandName {
            get {
                return ResourceManager.GetString(global::d.l("", 61738), resourceCulture);
            }
        }

        internal static string MobileMappingExportCalibration_ToolTip_Text {
            get {
                return ResourceManager.GetString(global::d.l("", 57719), resourceCulture);
            }
        }

        internal static string MobileMappingExportCalibration_ToolTip_Title {
            get {
                return ResourceManager.GetString(global::d.l("", 59243), resourceCulture);
            }
        }

        internal static string MobileMappingGeneratePfix_Caption {
            get {
                return ResourceManager.GetString(global::d.l("", 60020), resourceCulture);
            }
        }

        internal static string MobileMappingGeneratePfix_CommandName {
            get {
                return ResourceManager.GetString(global::d.l("", 59265), resourceCulture);
            }
        }

        internal static string MobileMappingGenerateScans_Caption {
            get {
                return ResourceManager.GetString(global::d.l("", 58748), resourceCulture);
            }
        }

        internal static string MobileMappingGenerateScans_CommandName {
            get {
                return ResourceManager.GetString(global::d.l("", 63129), resourceCulture);
            }
        }

        internal static string MobileMappingGenerateScans_ToolTip_Text {
            get {
                return ResourceManager.GetString(global::d.l("", 61670), resourceCulture);
            }
        }

        internal static string MobileMappingGenerateScans_ToolTip_Title {
            get {
                return ResourceManager.GetString(global::d.l("", 59988), resourceCulture);
            }
        }

        internal static string MobileMappingGotoPosition_ToolTip_Text {
            get {
                return ResourceManager.GetString(global::d.l("", 60124), resourceCulture);
            }
        }

        internal static string MobileMappingGotoPosition_ToolTip_Title {
            get {
                return ResourceManager.GetString(global::d.l("", 59033), resourceCulture);
            }
        }

        internal static string MobileMappingImportCalibration_Caption {
            get {
                return ResourceManager.GetString(global::d.l("", 58187), resourceCulture);
            }
        }

        internal static string MobileMappingImportCalibration_CommandName {
            get {
                return ResourceManager.GetString(global::d.l("", 62605), resourceCulture);
            }
        }

        internal static string MobileMappingImportCalibration_ToolTip_Text {
            get {
                return ResourceManager.GetString(global::d.l("", 62871), resourceCulture);
            }
        }

        internal static string MobileMappingImportCalibration_ToolTip_Title {
            get {
                return ResourceManager.GetString(global::d.l("", 58126), resourceCulture);
            }
        }

        internal static string MobileMappingMissionTrajectoryColorization_Caption {
            get {
                return ResourceManager.GetString(global::d.l("", 60827), resourceCulture);
            }
        }

        internal static string MobileMappingMissionTrajectoryColorization_CommandName {
            get {
                return ResourceManager.GetString(global::d.l("", 57386), resourceCulture);
            }
        }

        internal static string MobileMappingOpenBatch_Caption {
            get {
                return ResourceManager.GetString(global::d.l("", 58854), resourceCulture);
            }
        }

        internal static string MobileMappingOpenBatch_CommandName {
            get {
                return ResourceManager.GetString(global::d.l("", 60425), resourceCulture);
            }
        }

        internal static string MobileMappingPosPacComputation_Caption {
            get {
                return ResourceManager.GetString(global::d.l("", 57870), resourceCulture);
            }
        }

        internal static string MobileMappingPosPacComputation_CommandName {
            get {
                return ResourceManager.GetString(global::d.l("", 59115), resourceCulture);
            }
        }

        internal static string MobileMappingPreImport_Caption {
            get {
                return ResourceManager.GetString(global::d.l("", 60059), resourceCulture);
            }
        }

        internal static string MobileMappingPreImport_CommandName {
            get {
                return ResourceManager.GetString(global::d.l("", 62248), resourceCulture);
            }
        }

        internal static string MobileMappingRegisterMission_Caption {
            get {
                return ResourceManager.GetString(global::d.l("", 57796), resourceCulture);
            }
        }

        internal static string MobileMappingRegisterMission_CommandName {
            get {
                return ResourceManager.GetString(global::d.l("", 62019), resourceCulture);
            }
        }

        internal static string MobileMappingRegisterMission_ToolTip_Text {
            get {
                return ResourceManager.GetString(global::d.l("", 57631), resourceCulture);
            }
        }

        internal static string MobileMappingRegisterMission_ToolTip_Title {
            get {
                return ResourceManager.GetString(global::d.l("", 63381), resourceCulture);
            }
        }

        internal static string MobileMappingRegisterRuns_ToolTip {
            get {
                return ResourceManager.GetString(global::d.l("", 63147), resourceCulture);
            }
        }

        internal static string MobileMappingRegisterRuns_ToolTip_Text {
            get {
                return ResourceManager.GetString(global::d.l("", 61223), resourceCulture);
            }
        }

        internal static string MobileMappingRegisterRuns_ToolTip_Title {
            get {
                return ResourceManager.GetString(global::d.l("", 59713), resourceCulture);
            }
        }

        internal static string MobileMappingRegisterRunToRun_ToolTip_Text {
            get {
                return ResourceManager.GetString(global::d.l("", 59127), resourceCulture);
            }
        }

        internal static string MobileMappingRegisterRunToRun_ToolTip_Title {
            get {
                return ResourceManager.GetString(global::d.l("", 59548), resourceCulture);
            }
        }

        internal static string MobileMappingRegisterScans_Caption {
            get {
                return ResourceManager.GetString(global::d.l("", 58638), resourceCulture);
            }
        }

        internal static string MobileMappingRegisterScans_CommandName {
            get {
                return ResourceManager.GetString(global::d.l("", 62795), resourceCulture);
            }
        }

        internal static string MobileMappingRegisterScans_ToolTip_Text {
            get {
                return ResourceManager.GetString(global::d.l("", 63682), resourceCulture);
            }
        }

        internal static string MobileMappingRegisterScans_ToolTip_Title {
            get {
                return ResourceManager.GetString(global::d.l("", 60041), resourceCulture);
            }
        }

        internal static string MobileMappingScansRecovery_Caption {
            get {
                return ResourceManager.GetString(global::d.l("", 62148), resourceCulture);
            }
        }

        internal static string MobileMappingScansRecovery_CommandName {
            get {
                return ResourceManager.GetString(global::d.l("", 63059), resourceCulture);
            }
        }

        internal static string MobileMappingSidePlanarView_ToolTip_Text {
            get {
                return ResourceManager.GetString(global::d.l("", 58096), resourceCulture);
            }
        }

        internal static string MobileMappingSidePlanarView_ToolTip_Title {
            get {
                return ResourceManager.GetString(global::d.l("", 59086), resourceCulture);
            }
        }

        internal static string MobileMappingUpdateScans_Caption {
            get {
                return ResourceManager.GetString(global::d.l("", 60325), resourceCulture);
            }
        }

        internal static string MobileMappingUpdateScans_CommandName {
            get {
                return ResourceManager.GetString(global::d.l("", 61698), resourceCulture);
            }
        }

        internal static string MobileMappingUpdateScans_ToolTip_Text {
            get {
                return ResourceManager.GetString(global::d.l("", 57873), resourceCulture);
            }
        }

        internal static string MobileMappingUpdateScans_ToolTip_Title {
            get {
                return ResourceManager.GetString(global::d.l("", 60913), resourceCulture);
            }
        }

        internal static string MobileMappingViewMissionTrajectory_ToolTip_Text {
            get {
                return ResourceManager.GetString(global::d.l("", 59050), resourceCulture);
            }
        }

        internal static string MobileMappingViewMissionTrajectory_ToolTip_Title {
            get {
                return ResourceManager.GetString(global::d.l("", 63394), resourceCulture);
            }
        }

        internal static string ObliqueCameraView_Caption {
            get {
                return ResourceManager.GetString(global::d.l("", 61720), resourceCulture);
            }
        }

        internal static string ObliqueCameraView_CommandName {
            get {
                return ResourceManager.GetString(global::d.l("", 62905), resourceCulture);
            }
        }

        internal static string OrbitGt_Link_to_original_datasource_has_been_lost {
            get {
                return ResourceManager.GetString(global::d.l("", 59553), resourceCulture);
            }
        }

        internal static string OrbitGt_MissionIdNull {
            get {
                return ResourceManager.GetString(global::d.l("", 63459), resourceCulture);
            }
        }

        internal static string OrbitGt_MX7_Database_Filter {
            get {
                return ResourceManager.GetString(global::d.l("", 57958), resourceCulture);
            }
        }

        internal static string OrbitGt_Set_new_BRAVIBEX_source {
            get {
                return ResourceManager.GetString(global::d.l("", 63628), resourceCulture);
            }
        }

        internal static string OrbitGt_Set_BRAVIBEX_Database {
            get {
                return ResourceManager.GetString(global::d.l("", 57761), resourceCulture);
            }
        }

        internal static string PosPacComputationCmdUI_Close {
            get {
                return ResourceManager.GetString(global::d.l("", 60762), resourceCulture);
            }
        }

        internal static string PosPacComputationCmdUI_Compute {
            get {
                return ResourceManager.GetString(global::d.l("", 57729), resourceCulture);
            }
        }

        internal static string PosPacComputationCmdUI_InitLabels_Please_choose_a_directory {
            get {
                return ResourceManager.GetString(global::d.l("", 58775), resourceCulture);
            }
        }

        internal static string ResumeImport_CommandName {
            get {
                return ResourceManager.GetString(global::d.l("", 59356), resourceCulture);
            }
        }

        internal static string RunMobileMappingReport_ToolTip_Text {
            get {
                return ResourceManager.GetString(global::d.l("", 58433), resourceCulture);
            }
        }

        internal static string RunMobileMappingReport_ToolTip_Title {
            get {
                return ResourceManager.GetString(global::d.l("", 62795), resourceCulture);
            }
        }

        internal static string RunView_CalibrationOpen_Warning {
            get {
                return ResourceManager.GetString(global::d.l("", 63212), resourceCulture);
            }
        }

        internal static string RunView_Caption {
            get {
                return ResourceManager.GetString(global::d.l("", 59015), resourceCulture);
            }
        }

        internal static string RunView_CommandName {
            get {
                return ResourceManager.GetString(global::d.l("", 59306), resourceCulture);
            }
        }

        internal static string RunView_ToolTip_Text {
            get {
                return ResourceManager.GetString(global::d.l("", 62592), resourceCulture);
            }
        }

        internal static string RunView_ToolTip_Title {
            get {
                return ResourceManager.GetString(global::d.l("", 57626), resourceCulture);
            }
        }

        internal static string SplitMobileMappingRun_ToolTip_Text {
            get {
                return ResourceManager.GetString(global::d.l("", 60461), resourceCulture);
            }
        }

        internal static string SplitMobileMappingRun_ToolTip_Title {
            get {
                return ResourceManager.GetString(global::d.l("", 57736), resourceCulture);
            }
        }

        internal static string ViewMissionTrajectoryCmd_OutOfBoundsException {
            get {
                return ResourceManager.GetString(global::d.l("", 58339), resourceCulture);
            }
        }
    }
}
