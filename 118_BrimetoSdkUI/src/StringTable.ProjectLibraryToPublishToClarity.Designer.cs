namespace Brimeto.Sdk.UI {
    internal partial class StringTable {

        internal static string ProjectLibrary_Component_SiteMap {
            get {
                return ResourceManager.GetString("ProjectLibrary_Component_SiteMap", resourceCulture);
            }
        }

        internal static string ProjectLibrary_Copy {
            get {
                return ResourceManager.GetString("ProjectLibrary_Copy", resourceCulture);
            }
        }

        internal static string ProjectLibrary_CopyError {
            get {
                return ResourceManager.GetString("ProjectLibrary_CopyError", resourceCulture);
            }
        }

        internal static string ProjectLibrary_CopyingStatus {
            get {
                return ResourceManager.GetString("ProjectLibrary_CopyingStatus", resourceCulture);
            }
        }

        internal static string ProjectLibrary_CopyWarning {
            get {
                return ResourceManager.GetString("ProjectLibrary_CopyWarning", resourceCulture);
            }
        }

        internal static string ProjectLibrary_Date {
            get {
                return ResourceManager.GetString("ProjectLibrary_Date", resourceCulture);
            }
        }

        internal static string ProjectLibrary_Design {
            get {
                return ResourceManager.GetString("ProjectLibrary_Design", resourceCulture);
            }
        }

        internal static string ProjectLibrary_Designs {
            get {
                return ResourceManager.GetString("ProjectLibrary_Designs", resourceCulture);
            }
        }

        internal static string ProjectLibrary_EnterFilePath {
            get {
                return ResourceManager.GetString("ProjectLibrary_EnterFilePath", resourceCulture);
            }
        }

        internal static string ProjectLibrary_Error {
            get {
                return ResourceManager.GetString("ProjectLibrary_Error", resourceCulture);
            }
        }

        internal static string ProjectLibrary_FailedToPublish {
            get {
                return ResourceManager.GetString("ProjectLibrary_FailedToPublish", resourceCulture);
            }
        }

        internal static string ProjectLibrary_FileName {
            get {
                return ResourceManager.GetString("ProjectLibrary_FileName", resourceCulture);
            }
        }

        internal static string ProjectLibrary_GeoDataError {
            get {
                return ResourceManager.GetString("ProjectLibrary_GeoDataError", resourceCulture);
            }
        }

        internal static string ProjectLibrary_GeoDataSuccess {
            get {
                return ResourceManager.GetString("ProjectLibrary_GeoDataSuccess", resourceCulture);
            }
        }

        internal static string ProjectLibrary_InvalidFilePath {
            get {
                return ResourceManager.GetString("ProjectLibrary_InvalidFilePath", resourceCulture);
            }
        }

        internal static string ProjectLibrary_IsModifiedHeader {
            get {
                return ResourceManager.GetString("ProjectLibrary_IsModifiedHeader", resourceCulture);
            }
        }

        internal static string ProjectLibrary_ItemsFailedToCopy {
            get {
                return ResourceManager.GetString("ProjectLibrary_ItemsFailedToCopy", resourceCulture);
            }
        }

        internal static string ProjectLibrary_ItemsSuccessfullyCopied {
            get {
                return ResourceManager.GetString("ProjectLibrary_ItemsSuccessfullyCopied", resourceCulture);
            }
        }

        internal static string ProjectLibrary_ItemsToCopy {
            get {
                return ResourceManager.GetString("ProjectLibrary_ItemsToCopy", resourceCulture);
            }
        }

        internal static string ProjectLibrary_ItemsToPublish {
            get {
                return ResourceManager.GetString("ProjectLibrary_ItemsToPublish", resourceCulture);
            }
        }

        internal static string ProjectLibrary_JobSite {
            get {
                return ResourceManager.GetString("ProjectLibrary_JobSite", resourceCulture);
            }
        }

        internal static string ProjectLibrary_Name {
            get {
                return ResourceManager.GetString("ProjectLibrary_Name", resourceCulture);
            }
        }

        internal static string ProjectLibrary_Publish {
            get {
                return ResourceManager.GetString("ProjectLibrary_Publish", resourceCulture);
            }
        }

        internal static string ProjectLibrary_Published {
            get {
                return ResourceManager.GetString("ProjectLibrary_Published", resourceCulture);
            }
        }

        internal static string ProjectLibrary_PublishFieldDataToProjectLibrary_Caption {
            get {
                return ResourceManager.GetString("ProjectLibrary_PublishCaption", resourceCulture);
            }
        }

        internal static string ProjectLibrary_PublishStatus {
            get {
                return ResourceManager.GetString("ProjectLibrary_PublishStatus", resourceCulture);
            }
        }

        internal static string ProjectLibrary_PublishWarning {
            get {
                return ResourceManager.GetString("ProjectLibrary_PublishWarning", resourceCulture);
            }
        }

        internal static string ProjectLibrary_RenameSite_Caption {
            get {
                return ResourceManager.GetString("ProjectLibrary_RenameSite_Caption", resourceCulture);
            }
        }

        internal static string ProjectLibrary_RenameSiteWithAssignedControllers_Message {
            get {
                return ResourceManager.GetString("ProjectLibrary_RenameSiteWithAssignedControllers_Message", resourceCulture);
            }
        }

        internal static string ProjectLibrary_SelectProject {
            get {
                return ResourceManager.GetString("ProjectLibrary_SelectProject", resourceCulture);
            }
        }

        internal static string ProjectLibrary_Size {
            get {
                return ResourceManager.GetString("ProjectLibrary_Size", resourceCulture);
            }
        }

        internal static string ProjectLibrary_Status_CopyingToProjectLibrary {
            get {
                return ResourceManager.GetString("ProjectLibrary_Status_CopyingToProjectLibrary", resourceCulture);
            }
        }

        internal static string ProjectLibrary_Status_SettingVersionNumber {
            get {
                return ResourceManager.GetString("ProjectLibrary_Status_SettingVersionNumber", resourceCulture);
            }
        }

        internal static string ProjectLibrary_Status_WritingFilesToTempFolder {
            get {
                return ResourceManager.GetString("ProjectLibrary_Status_WritingFilesToTempFolder", resourceCulture);
            }
        }

        internal static string ProjectLibrary_Stop {
            get {
                return ResourceManager.GetString("ProjectLibrary_Stop", resourceCulture);
            }
        }

        internal static string ProjectLibrary_Success {
            get {
                return ResourceManager.GetString("ProjectLibrary_Success", resourceCulture);
            }
        }

        internal static string ProjectLibrary_SuccessfullyPublishedItems {
            get {
                return ResourceManager.GetString("ProjectLibrary_SuccessfullyPublishedItems", resourceCulture);
            }
        }

        internal static string ProjectLibrary_USBStickError {
            get {
                return ResourceManager.GetString("ProjectLibrary_USBStickError", resourceCulture);
            }
        }

        internal static string ProjectLibrary_USBStickSuccess {
            get {
                return ResourceManager.GetString("ProjectLibrary_USBStickSuccess", resourceCulture);
            }
        }

        internal static string ProjectLibrary_User {
            get {
                return ResourceManager.GetString("ProjectLibrary_User", resourceCulture);
            }
        }

        internal static string ProjectLibrary_UserCanceledAction {
            get {
                return ResourceManager.GetString("ProjectLibrary_UserCanceledAction", resourceCulture);
            }
        }

        internal static string ProjectLibrary_Version {
            get {
                return ResourceManager.GetString("ProjectLibrary_Version", resourceCulture);
            }
        }

        internal static string ProjectLibrary_VersionUnpublished {
            get {
                return ResourceManager.GetString("ProjectLibrary_VersionUnpublished", resourceCulture);
            }
        }

        internal static string ProjectLibraryPublish_CopiedToLocalTempFolder {
            get {
                return ResourceManager.GetString("ProjectLibraryPublish_CopiedToLocalTempFolder", resourceCulture);
            }
        }

        internal static string ProjectLibraryPublish_CopiedToProjectLibrary {
            get {
                return ResourceManager.GetString("ProjectLibraryPublish_CopiedToProjectLibrary", resourceCulture);
            }
        }

        internal static string ProjectLibraryType_Folder {
            get {
                return ResourceManager.GetString("ProjectLibraryType_Folder", resourceCulture);
            }
        }

        internal static string ProjectLibraryType_None {
            get {
                return ResourceManager.GetString("ProjectLibraryType_None", resourceCulture);
            }
        }

        internal static string ProjectLibraryType_TCC {
            get {
                return ResourceManager.GetString("ProjectLibraryType_TCC", resourceCulture);
            }
        }

        internal static string PublishToClarity_Adapter_Cancel {
            get {
                return ResourceManager.GetString("PublishToClarity_Adapter_Cancel", resourceCulture);
            }
        }

        internal static string PublishToClarity_Adapter_Close {
            get {
                return ResourceManager.GetString("PublishToClarity_Adapter_Close", resourceCulture);
            }
        }

        internal static string PublishToClarity_Adapter_Processing {
            get {
                return ResourceManager.GetString("PublishToClarity_Adapter_Processing", resourceCulture);
            }
        }

        internal static string PublishToClarity_Adapter_ViewInClarity {
            get {
                return ResourceManager.GetString("PublishToClarity_Adapter_ViewInClarity", resourceCulture);
            }
        }

        internal static string PublishToClarity_Adapter_WaitInQueue {
            get {
                return ResourceManager.GetString("PublishToClarity_Adapter_WaitInQueue", resourceCulture);
            }
        }

        internal static string PublishToClarity_CancelButtonLabel {
            get {
                return ResourceManager.GetString("PublishToClarity_CancelButtonLabel", resourceCulture);
            }
        }

        internal static string PublishToClarity_CanChangeActiveWorld {
            get {
                return ResourceManager.GetString("PublishToClarity_CanChangeActiveWorld", resourceCulture);
            }
        }

        internal static string PublishToClarity_Error_CannotSaveCurrentProject {
            get {
                return ResourceManager.GetString("PublishToClarity_Error_CannotSaveCurrentProject", resourceCulture);
            }
        }

        internal static string PublishToClarity_Error_EntitlementFailed {
            get {
                return ResourceManager.GetString("PublishToClarity_Error_EntitlementFailed", resourceCulture);
            }
        }

        internal static string PublishToClarity_Error_EntitlementNotEnough {
            get {
                return ResourceManager.GetString("PublishToClarity_Error_EntitlementNotEnough", resourceCulture);
            }
        }

        internal static string PublishToClarity_Error_Exception {
            get {
                return ResourceManager.GetString("PublishToClarity_Error_Exception", resourceCulture);
            }
        }
    }
}
