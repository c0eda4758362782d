namespace Brimeto.Vis.UI.TccCommands
{
    using System.CodeDom.Compiler;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Globalization;
    using System.Resources;

    [GeneratedCode("System.Resources.Tools.StronglyTypedResourceBuilder", "16.0.0.0"), DebuggerNonUserCode]
    internal class StringTable
    {
        private static System.Globalization.CultureInfo resourceCulture;
        private static System.Resources.ResourceManager resourceMan;

        internal StringTable()
        {
        }

        internal static string CmdPublishToTcc_Caption =>
            ResourceManager.GetString(StringSource.df("", 57397), resourceCulture);

        internal static string CmdPublishToTcc_CommandName =>
            ResourceManager.GetString(StringSource.df("", 57502), resourceCulture);

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        internal static System.Globalization.CultureInfo Culture
        {
            get => 
                resourceCulture;
            set => 
                resourceCulture = value;
        }

        internal static string DlgPublishToTcc_DestinationFolderBlank =>
            ResourceManager.GetString(StringSource.df("", 59291), resourceCulture);

        internal static string DlgPublishToTcc_Error_InvalidOffsetNumber =>
            ResourceManager.GetString(StringSource.df("", 62486), resourceCulture);

        internal static string DlgPublishToTcc_InvalidPathCharacters =>
            ResourceManager.GetString(StringSource.df("", 61858), resourceCulture);

        internal static string DlgPublishToTcc_InvalidSelectionName =>
            ResourceManager.GetString(StringSource.df("", 58441), resourceCulture);

        internal static string DlgPublishToTcc_NoFilespaceSelected =>
            ResourceManager.GetString(StringSource.df("", 59475), resourceCulture);

        internal static string DlgPublishToTcc_NoFilesToUpload =>
            ResourceManager.GetString(StringSource.df("", 59683), resourceCulture);

        internal static string DlgPublishToTcc_ProgressDialogTitle =>
            ResourceManager.GetString(StringSource.df("", 57628), resourceCulture);

        internal static string DlgPublishToTcc_ProjectNotSaved =>
            ResourceManager.GetString(StringSource.df("", 62139), resourceCulture);

        internal static string DlgPublishToTcc_SelectedFilesLabel =>
            ResourceManager.GetString(StringSource.df("", 60312), resourceCulture);

        internal static string DlgPublishToTcc_SelectedLayersLabel =>
            ResourceManager.GetString(StringSource.df("", 62254), resourceCulture);

        internal static string DlgSelectTccFolder_ContextMenuCancel =>
            ResourceManager.GetString(StringSource.df("", 61707), resourceCulture);

        internal static string DlgSelectTccFolder_ContextMenuDeleteFolder =>
            ResourceManager.GetString(StringSource.df("", 61375), resourceCulture);

        internal static string DlgSelectTccFolder_ContextMenuNewFolder =>
            ResourceManager.GetString(StringSource.df("", 58606), resourceCulture);

        internal static string DlgSelectTccFolder_ContextMenuRenameFolder =>
            ResourceManager.GetString(StringSource.df("", 62972), resourceCulture);

        internal static string DlgSelectTccFolder_FolderNotFound =>
            ResourceManager.GetString(StringSource.df("", 60888), resourceCulture);

        internal static string DlgSelectTccFolder_NewFolderName =>
            ResourceManager.GetString(StringSource.df("", 58384), resourceCulture);

        internal static string DlgSelectTccFolder_NoFolderSelected =>
            ResourceManager.GetString(StringSource.df("", 60772), resourceCulture);

        internal static string DlgSelectTccFolder_WouldYouLikeToDelete =>
            ResourceManager.GetString(StringSource.df("", 58043), resourceCulture);

        internal static string PublishToTcc_ToolTip_Text =>
            ResourceManager.GetString(StringSource.df("", 63675), resourceCulture);

        internal static string PublishToTcc_ToolTip_Title =>
            ResourceManager.GetString(StringSource.df("", 60654), resourceCulture);

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        internal static System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (resourceMan == null)
                {
                    System.Resources.ResourceManager manager = new System.Resources.ResourceManager(StringSource.df("", 61909), typeof(StringTable).Assembly);
                    resourceMan = manager;
                }
                return resourceMan;
            }
        }

        internal static string TccConnection_FailedToSetTimestamp =>
            ResourceManager.GetString(StringSource.df("", 59968), resourceCulture);

        internal static string TccConnection_FolderNotInCache =>
            ResourceManager.GetString(StringSource.df("", 59356), resourceCulture);

        internal static string TccConnection_SendingFile =>
            ResourceManager.GetString(StringSource.df("", 63058), resourceCulture);

        internal static string TccConnection_UpdatingTimestamp =>
            ResourceManager.GetString(StringSource.df("", 57549), resourceCulture);

        internal static string TccPublishUtils_CreatingContourForSurface =>
            ResourceManager.GetString(StringSource.df("", 61580), resourceCulture);

        internal static string TccPublishUtils_CreatingFolder =>
            ResourceManager.GetString(StringSource.df("", 61654), resourceCulture);

        internal static string TccPublishUtils_CreatingKmlForSurfaces =>
            ResourceManager.GetString(StringSource.df("", 58979), resourceCulture);

        internal static string TccPublishUtils_FailedToCreateContourForSurface =>
            ResourceManager.GetString(StringSource.df("", 59081), resourceCulture);

        internal static string TccPublishUtils_FailedToCreateTccFolder =>
            ResourceManager.GetString(StringSource.df("", 57527), resourceCulture);

        internal static string TccPublishUtils_FailedToLoadDestinationFolder =>
            ResourceManager.GetString(StringSource.df("", 57561), resourceCulture);

        internal static string TccPublishUtils_FailedToLoadFileList =>
            ResourceManager.GetString(StringSource.df("", 57859), resourceCulture);

        internal static string TccPublishUtils_FileNotFound =>
            ResourceManager.GetString(StringSource.df("", 58917), resourceCulture);

        internal static string TccPublishUtils_GeneratingKmlForLayer =>
            ResourceManager.GetString(StringSource.df("", 63703), resourceCulture);

        internal static string TccPublishUtils_GeneratingKmlForSelection =>
            ResourceManager.GetString(StringSource.df("", 58018), resourceCulture);

        internal static string TccPublishUtils_Initializing =>
            ResourceManager.GetString(StringSource.df("", 62131), resourceCulture);

        internal static string TccPublishUtils_NoCoordinateSystemInProject =>
            ResourceManager.GetString(StringSource.df("", 63253), resourceCulture);

        internal static string TccPublishUtils_OverwritePreviousFile =>
            ResourceManager.GetString(StringSource.df("", 57966), resourceCulture);

        internal static string TccPublishUtils_PointsLabeled =>
            ResourceManager.GetString(StringSource.df("", 60858), resourceCulture);

        internal static string TccPublishUtils_ProgressCreatingKmlForContour =>
            ResourceManager.GetString(StringSource.df("", 61430), resourceCulture);

        internal static string TccPublishUtils_RetryUploadFile =>
            ResourceManager.GetString(StringSource.df("", 61815), resourceCulture);

        internal static string TccPublishUtils_SearchingForGeoreferencedImages =>
            ResourceManager.GetString(StringSource.df("", 62095), resourceCulture);

        internal static string TccPublishUtils_UploadFileProgress =>
            ResourceManager.GetString(StringSource.df("", 57836), resourceCulture);

        internal static string TccPublishUtils_ValidatingTccDestinationFolder =>
            ResourceManager.GetString(StringSource.df("", 61098), resourceCulture);
    }
}
