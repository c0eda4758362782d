namespace Brimeto.Sdk.UI {
    internal partial class StringTable {
        
        internal static string PublishToClarity_Error_NeedInitializePlan {
            get {
                return ResourceManager.GetString(StringResolver.DecodeString("", 62136), resourceCulture);
            }
        }
        
        internal static string PublishToClarity_Error_NoServerConnectionError {
            get {
                return ResourceManager.GetString(StringResolver.DecodeString("", 59753), resourceCulture);
            }
        }
        
        internal static string PublishToClarity_Error_NotLoggedIn {
            get {
                return ResourceManager.GetString(StringResolver.DecodeString("", 58041), resourceCulture);
            }
        }
        
        internal static string PublishToClarity_Error_TempDataProcFolder_DriveException {
            get {
                return ResourceManager.GetString(StringResolver.DecodeString("", 59206), resourceCulture);
            }
        }
        
        internal static string PublishToClarity_Error_TempDataProcFolder_DriveMissing {
            get {
                return ResourceManager.GetString(StringResolver.DecodeString("", 62556), resourceCulture);
            }
        }
        
        internal static string PublishToClarity_Error_TempDataProcFolder_DriveMissing_FileLocationPath {
            get {
                return ResourceManager.GetString(StringResolver.DecodeString("", 63104), resourceCulture);
            }
        }
        
        internal static string PublishToClarity_Error_TempDataProcFolder_NoAccess {
            get {
                return ResourceManager.GetString(StringResolver.DecodeString("", 59402), resourceCulture);
            }
        }
        
        internal static string PublishToClarity_Error_TempDataProcFolder_NotEnoughSpace {
            get {
                return ResourceManager.GetString(StringResolver.DecodeString("", 59967), resourceCulture);
            }
        }
        
        internal static string PublishToClarity_NoProjectName {
            get {
                return ResourceManager.GetString(StringResolver.DecodeString("", 58238), resourceCulture);
            }
        }
        
        internal static string PublishToClarity_NothingSelected {
            get {
                return ResourceManager.GetString(StringResolver.DecodeString("", 61940), resourceCulture);
            }
        }
        
        internal static string PublishToClarity_OKButtonLabel {
            get {
                return ResourceManager.GetString(StringResolver.DecodeString("", 59419), resourceCulture);
            }
        }
        
        internal static string PublishToClarity_ProfileManagerOption {
            get {
                return ResourceManager.GetString(StringResolver.DecodeString("", 59194), resourceCulture);
            }
        }
        
        internal static string PublishToClarity_ProjectNameInvalideCharacters {
            get {
                return ResourceManager.GetString(StringResolver.DecodeString("", 63679), resourceCulture);
            }
        }
        
        internal static string PublishToClarity_Success {
            get {
                return ResourceManager.GetString(StringResolver.DecodeString("", 59301), resourceCulture);
            }
        }
        
        internal static string PublishToClarity_TypeCount_Ignored {
            get {
                return ResourceManager.GetString(StringResolver.DecodeString("", 60866), resourceCulture);
            }
        }
        
        internal static string PublishToClarity_TypeCount_Other {
            get {
                return ResourceManager.GetString(StringResolver.DecodeString("", 62613), resourceCulture);
            }
        }
        
        internal static string PublishToClarity_TypeCount_Other_Singular {
            get {
                return ResourceManager.GetString(StringResolver.DecodeString("", 60010), resourceCulture);
            }
        }
        
        internal static string PublishToClarity_TypeCount_Panoramas {
            get {
                return ResourceManager.GetString(StringResolver.DecodeString("", 59386), resourceCulture);
            }
        }
        
        internal static string PublishToClarity_TypeCount_ScanRegion {
            get {
                return ResourceManager.GetString(StringResolver.DecodeString("", 59239), resourceCulture);
            }
        }
        
        internal static string PublishToClarity_TypeCount_SummaryStart {
            get {
                return ResourceManager.GetString(StringResolver.DecodeString("", 63030), resourceCulture);
            }
        }

        internal static string PublishToProjectLibrary_PublishingProgressLabel {
            get {
                return ResourceManager.GetString(StringResolver.DecodeString("", 60395), resourceCulture);
            }
        }

        internal static string QuestionMark {
            get {
                return ResourceManager.GetString(StringResolver.DecodeString("", 58273), resourceCulture);
            }
        }

        internal static string Registered_Field_Missing {
            get {
                return ResourceManager.GetString(StringResolver.DecodeString("", 58207), resourceCulture);
            }
        }
        
        internal static string RotateObjects_Execute_ObjectsAreIgnored {
            get {
                return ResourceManager.GetString(StringResolver.DecodeString("", 62488), resourceCulture);
            }
        }
        
        internal static string RotateObjects_Execute_ObjectsAreRotated {
            get {
                return ResourceManager.GetString(StringResolver.DecodeString("", 60263), resourceCulture);
            }
        }
        
        internal static string RotateObjects_Execute_Project_required {
            get {
                return ResourceManager.GetString(StringResolver.DecodeString("", 59667), resourceCulture);
            }
        }
        
        internal static string ScaleObjects_Execute_Project_required_to_scale_objects {
            get {
                return ResourceManager.GetString(StringResolver.DecodeString("", 60907), resourceCulture);
            }
        }
        
        internal static string SelectProjectLibraryViewModel_ConfirmUseExistingProject {
            get {
                return ResourceManager.GetString(StringResolver.DecodeString("", 60775), resourceCulture);
            }
        }
        
        internal static string SelectProjectLibraryViewModel_EnterValidProjectName {
            get {
                return ResourceManager.GetString(StringResolver.DecodeString("", 62493), resourceCulture);
            }
        }
        
        internal static string SelectProjectLibraryViewModel_SelectAnExistingOrganization {
            get {
                return ResourceManager.GetString(StringResolver.DecodeString("", 57407), resourceCulture);
            }
        }
        
        internal static string SelectProjectLibraryViewModel_SelectAnExistingProject {
            get {
                return ResourceManager.GetString(StringResolver.DecodeString("", 60593), resourceCulture);
            }
        }
        
        internal static string SelectProjectLibraryViewModel_UnableToCreateProject {
            get {
                return ResourceManager.GetString(StringResolver.DecodeString("", 57937), resourceCulture);
            }
        }
        
        internal static string SelectProjectLibraryViewModel_UndoCaption {
            get {
                return ResourceManager.GetString(StringResolver.DecodeString("", 59500), resourceCulture);
            }
        }
        
        internal static string SelectSimilar_Execute_Project_required_to_select_similar {
            get {
                return ResourceManager.GetString(StringResolver.DecodeString("", 61655), resourceCulture);
            }
        }
        
        internal static string SetMenuLayoutUserControl_ResetDefaults_Caption {
            get {
                return ResourceManager.GetString(StringResolver.DecodeString("", 63385), resourceCulture);
            }
        }
        
        internal static string SetRibbonTabsUserControlViewModel_A_custom_tab_layout_of_the_same_name_already_exists__Do_you_want_to_overwrite_it_ {
            get {
                return ResourceManager.GetString(StringResolver.DecodeString("", 60359), resourceCulture);
            }
        }
        
        internal static string SetRibbonTabsUserControlViewModel_custom_RibbonLayout_Suffix {
            get {
                return ResourceManager.GetString(StringResolver.DecodeString("", 61983), resourceCulture);
            }
        }
        
        internal static string SetRibbonTabsUserControlViewModel_DefaultExtension {
            get {
                return ResourceManager.GetString(StringResolver.DecodeString("", 59727), resourceCulture);
            }
        }
        
        internal static string SetRibbonTabsUserControlViewModel_Defaults_not_found_for_selected_ribbon {
            get {
                return ResourceManager.GetString(StringResolver.DecodeString("", 59270), resourceCulture);
            }
        }
        
        internal static string SetRibbonTabsUserControlViewModel_ExportRibbonCaption {
            get {
                return ResourceManager.GetString(StringResolver.DecodeString("", 60646), resourceCulture);
            }
        }
        
        internal static string SetRibbonTabsUserControlViewModel_MessageBox_Caption_Warning {
            get {
                return ResourceManager.GetString(StringResolver.DecodeString("", 63025), resourceCulture);
            }
        }
        
        internal static string SetRibbonTabsUserControlViewModel_Pick_layout_file_to_import {
            get {
                return ResourceManager.GetString(StringResolver.DecodeString("", 62830), resourceCulture);
            }
        }
    }
}
