// Part of the part's strongly-typed resource class StrongTable (src/StrongTable.cs): the resources its callers
// read that src/StrongTable.cs does not name; their texts are in StrongTable.resx.
namespace Brimeto.Vce.UI.MobileMappingCommands {
    
    public partial class StrongTable {        
        /// <summary>
        /// Each accessor looks its key up at call time for resourceCulture.
        /// ResourceManager.GetString returns null when the key is missing from the resources, so a
        /// renamed key must be renamed in StrongTable.resx as well.
        /// </summary>
        public static string BatchAddMission_MxdbFilter {
            get {
                return ResourceManager.GetString("BatchAddMission_MxdbFilter", resourceCulture);
            }
        }
        
        public static string BatchAddMission_SmrmsgFilter {
            get {
                return ResourceManager.GetString("BatchAddMission_SmrmsgFilter", resourceCulture);
            }
        }
        
        public static string BatchCreateNewMission_Key {
            get {
                return ResourceManager.GetString("BatchCreateNewMission_Key", resourceCulture);
            }
        }
        
        public static string BatchCreateNew_Key {
            get {
                return ResourceManager.GetString("BatchCreateNew_Key", resourceCulture);
            }
        }
        
        public static string BatchProcessing_Adapter_Time {
            get {
                return ResourceManager.GetString("BatchProcessing_Adapter_Time", resourceCulture);
            }
        }
        
        public static string BatchProcessing_LoadMxdbInBatchProcess_Result {
            get {
                return ResourceManager.GetString("BatchProcessing_LoadMxdbInBatchProcess_Result", resourceCulture);
            }
        }
        
        public static string BatchProcessing_LoadMxdbInBatchProcess_Result_Canceled_Confirmation {
            get {
                return ResourceManager.GetString("BatchProcessing_LoadMxdbInBatchProcess_Result_Canceled_Confirmation", resourceCulture);
            }
        }
        
        public static string BatchProcessing_LoadMxdbInBatchProcess_Result_Failed_Confirmation {
            get {
                return ResourceManager.GetString("BatchProcessing_LoadMxdbInBatchProcess_Result_Failed_Confirmation", resourceCulture);
            }
        }
        
        public static string BatchProcessing_LoadMxdbInBatchProcess_Result_Success {
            get {
                return ResourceManager.GetString("BatchProcessing_LoadMxdbInBatchProcess_Result_Success", resourceCulture);
            }
        }
        
        public static string BatchProcessing_LoadMxdbInBatchProcess_Result_Success_Confirmation {
            get {
                return ResourceManager.GetString("BatchProcessing_LoadMxdbInBatchProcess_Result_Success_Confirmation", resourceCulture);
            }
        }
        
        /// <summary>
        /// The property name and the key string are the same text. Renaming one without the other
        /// makes the accessor return null rather than fail at compile time.
        /// </summary>
        public static string CmdUIWindow_Cancel {
            get {
                return ResourceManager.GetString("CmdUIWindow_Cancel", resourceCulture);
            }
        }
        
        public static string CmdUIWindow_OK {
            get {
                return ResourceManager.GetString("CmdUIWindow_OK", resourceCulture);
            }
        }
        
        public static string Com_ClearComputationsCmd {
            get {
                return ResourceManager.GetString("Com_ClearComputationsCmd", resourceCulture);
            }
        }
        
        public static string Com_SaveCmd {
            get {
                return ResourceManager.GetString("Com_SaveCmd", resourceCulture);
            }
        }
        
        public static string CommandCaption {
            get {
                return ResourceManager.GetString("CommandCaption", resourceCulture);
            }
        }
        
        public static string CommandNameSuffix {
            get {
                return ResourceManager.GetString("CommandNameSuffix", resourceCulture);
            }
        }
        
        public static string DC_MX7_ImportStillRunning_NoSaveAllowed {
            get {
                return ResourceManager.GetString("DC_MX7_ImportStillRunning_NoSaveAllowed", resourceCulture);
            }
        }
        
        public static string ERR_MX_Export_GT_OriginalDataNotFound {
            get {
                return ResourceManager.GetString("ERR_MX_Export_GT_OriginalDataNotFound", resourceCulture);
            }
        }
        
        public static string EX_ScanComputationTypeNotSupported {
            get {
                return ResourceManager.GetString("EX_ScanComputationTypeNotSupported", resourceCulture);
            }
        }
        
        public static string Generic_PospacProcObsTitle {
            get {
                return ResourceManager.GetString("Generic_PospacProcObsTitle", resourceCulture);
            }
        }
        
        /// <summary>
        /// Callers get the text for the culture current at the time of the call. Texts already read
        /// elsewhere don't change when the culture does.
        /// </summary>
        public static string MX7_ContinueUnfinishedImport {
            get {
                return ResourceManager.GetString("MX7_ContinueUnfinishedImport", resourceCulture);
            }
        }
        
        public static string MX7_FindOriginalBravibexFileFilter {
            get {
                return ResourceManager.GetString("MX7_FindOriginalBravibexFileFilter", resourceCulture);
            }
        }
        
        public static string MX7_FindOriginalBravibexFileTitle {
            get {
                return ResourceManager.GetString("MX7_FindOriginalBravibexFileTitle", resourceCulture);
            }
        }
        
        public static string MX7_FindOriginalDatafile {
            get {
                return ResourceManager.GetString("MX7_FindOriginalDatafile", resourceCulture);
            }
        }
        
        public static string MX7_FindOriginalDatafileFilter {
            get {
                return ResourceManager.GetString("MX7_FindOriginalDatafileFilter", resourceCulture);
            }
        }
        
        public static string MX7_FindOriginalDatafileTitle {
            get {
                return ResourceManager.GetString("MX7_FindOriginalDatafileTitle", resourceCulture);
            }
        }
        
        public static string MX7_FindOriginalMxdbFileTitle {
            get {
                return ResourceManager.GetString("MX7_FindOriginalMxdbFileTitle", resourceCulture);
            }
        }
        
        public static string MX7_MxdbCannotBeImported {
            get {
                return ResourceManager.GetString("MX7_MxdbCannotBeImported", resourceCulture);
            }
        }
        
        public static string MX7_RunMobileImport {
            get {
                return ResourceManager.GetString("MX7_RunMobileImport", resourceCulture);
            }
        }
        
        public static string MX7_UnfinishedImportDetectedTitle {
            get {
                return ResourceManager.GetString("MX7_UnfinishedImportDetectedTitle", resourceCulture);
            }
        }
        
        public static string MobileMappingException_CameraCanTAssociateToObject_X_Y {
            get {
                return ResourceManager.GetString("MobileMappingException_CameraCanTAssociateToObject_X_Y", resourceCulture);
            }
        }
        
        /// <summary>
        /// These four texts are looked up separately. Each needs its own entry in StrongTable.resx,
        /// even where two of them show the same text.
        /// </summary>
        public static string ObnofenRMSEntryControl_RelationOP_EqualsTo {
            get {
                return ResourceManager.GetString("ObnofenRMSEntryControl_RelationOP_EqualsTo", resourceCulture);
            }
        }
        
        public static string ObnofenRMSEntryControl_RelationOP_GreatEqual {
            get {
                return ResourceManager.GetString("ObnofenRMSEntryControl_RelationOP_GreatEqual", resourceCulture);
            }
        }
        
        public static string ObnofenRMSEntryControl_RelationOP_LessEqual {
            get {
                return ResourceManager.GetString("ObnofenRMSEntryControl_RelationOP_LessEqual", resourceCulture);
            }
        }
        
        public static string ObnofenRMSEntryControl_RelationOP_None {
            get {
                return ResourceManager.GetString("ObnofenRMSEntryControl_RelationOP_None", resourceCulture);
            }
        }
        
        public static string PlanViewCmd_Name {
            get {
                return ResourceManager.GetString("PlanViewCmd_Name", resourceCulture);
            }
        }
        
        public static string PosPacProcessing_ViewPospacLog {
            get {
                return ResourceManager.GetString("PosPacProcessing_ViewPospacLog", resourceCulture);
            }
        }
        
        public static string ProcessDataForm_Complete {
            get {
                return ResourceManager.GetString("ProcessDataForm_Complete", resourceCulture);
            }
        }
        
        public static string ProcessDataForm_NotStarted {
            get {
                return ResourceManager.GetString("ProcessDataForm_NotStarted", resourceCulture);
            }
        }
        
        public static string ProcessDataForm_Selected {
            get {
                return ResourceManager.GetString("ProcessDataForm_Selected", resourceCulture);
            }
        }
        
        /// <summary>
        /// All the RegisterRunToRunCmd texts come from the same resource lookup. A missing entry
        /// gives null for just that caption.
        /// </summary>
        public static string RegisterRunToRunCmd_DefaultInputGroupbox {
            get {
                return ResourceManager.GetString("RegisterRunToRunCmd_DefaultInputGroupbox", resourceCulture);
            }
        }
        
        public static string RegisterRunToRunCmd_DoItButton {
            get {
                return ResourceManager.GetString("RegisterRunToRunCmd_DoItButton", resourceCulture);
            }
        }
        
        public static string RegisterRunToRunCmd_InputTab {
            get {
                return ResourceManager.GetString("RegisterRunToRunCmd_InputTab", resourceCulture);
            }
        }
        
        public static string RegisterRunToRunCmd_Name {
            get {
                return ResourceManager.GetString("RegisterRunToRunCmd_Name", resourceCulture);
            }
        }
        
        public static string RegisterRunToRunCmd_Nr {
            get {
                return ResourceManager.GetString("RegisterRunToRunCmd_Nr", resourceCulture);
            }
        }
        
        public static string RegisterRunToRunCmd_ResidualDistance {
            get {
                return ResourceManager.GetString("RegisterRunToRunCmd_ResidualDistance", resourceCulture);
            }
        }
        
        public static string RegisterRunToRunCmd_ResultTab {
            get {
                return ResourceManager.GetString("RegisterRunToRunCmd_ResultTab", resourceCulture);
            }
        }
        
        public static string RegisterRunToRunCmd_Results {
            get {
                return ResourceManager.GetString("RegisterRunToRunCmd_Results", resourceCulture);
            }
        }
        
        public static string RegisterRunToRunCmd_ReverseRunSelectionGroupbox {
            get {
                return ResourceManager.GetString("RegisterRunToRunCmd_ReverseRunSelectionGroupbox", resourceCulture);
            }
        }
        
        public static string RegisterRunToRunCmd_Rms {
            get {
                return ResourceManager.GetString("RegisterRunToRunCmd_Rms", resourceCulture);
            }
        }
        
        public static string RegisterRunToRunCmd_ShowCuttingPlaneViewCheckBox {
            get {
                return ResourceManager.GetString("RegisterRunToRunCmd_ShowCuttingPlaneViewCheckBox", resourceCulture);
            }
        }
        
        public static string RegisterRunToRunCmd_VisualizationGroupbox {
            get {
                return ResourceManager.GetString("RegisterRunToRunCmd_VisualizationGroupbox", resourceCulture);
            }
        }
        
        /// <summary>
        /// These keys are read by name only. Nothing here checks that they exist before the first
        /// call.
        /// </summary>
        public static string RegistrationControlPoints_IsUsable {
            get {
                return ResourceManager.GetString("RegistrationControlPoints_IsUsable", resourceCulture);
            }
        }
        
        public static string RegistrationControlPoints_PickedState {
            get {
                return ResourceManager.GetString("RegistrationControlPoints_PickedState", resourceCulture);
            }
        }
        
        public static string RegistrationControlPoints_SdmStatus {
            get {
                return ResourceManager.GetString("RegistrationControlPoints_SdmStatus", resourceCulture);
            }
        }
        
        public static string ResumeImportCmd_Key {
            get {
                return ResourceManager.GetString("ResumeImportCmd_Key", resourceCulture);
            }
        }
        
        public static string RunMobileMappingReport_HelpTopic {
            get {
                return ResourceManager.GetString("RunMobileMappingReport_HelpTopic", resourceCulture);
            }
        }
        
        /// <summary>
        /// The separator is read from the resources, so every culture must supply its own entry.
        /// </summary>
        public static string VceStringSeparator {
            get {
                return ResourceManager.GetString("VceStringSeparator", resourceCulture);
            }
        }
        
        /// <summary>
        /// The last three accessors follow the same pattern; a key missing from StrongTable.resx
        /// gives null.
        /// </summary>
        public static string EditLimitBox_LimitBox_Name {
            get {
                return ResourceManager.GetString("EditLimitBox_LimitBox_Name", resourceCulture);
            }
        }
        
        public static string EditLimitBox_LimitBox2d_Name {
            get {
                return ResourceManager.GetString("EditLimitBox_LimitBox2d_Name", resourceCulture);
            }
        }
        
        public static string EditLimitBox_Remove {
            get {
                return ResourceManager.GetString("EditLimitBox_Remove", resourceCulture);
            }
        }
    }
}
