/*
 * Runs the dialog for publishing the current project to a chosen TCC filespace and folder. On init
 * it fills the controls from the project's publish settings and loads the filespace combo from the
 * TCC connection. The OK handler validates the filespace, folder and optional selection name,
 * writes the choices back into those settings, and saves the project first when the project file
 * is to be published. The folder button opens a folder picker for the chosen filespace.
 */
using Brimeto.Vis.Model;
using Brimeto.Vis.UI.Core;
using System.Windows;
using System.Windows.Controls;
using Brimeto.Vce.Interfaces.Client;
using Brimeto.Vce.Services.Tcc;
using System.Collections.Generic;
using System.IO;
using Brimeto.Vce.Core;
using Brimeto.Vce.UI.UIManager;
using Brimeto.Vce.UI.Controls;
using Brimeto.Vce.UI.Services;

namespace Brimeto.Vis.UI.TccCommands
{
    public partial class CDlgPublishToTcc2 : CDialog
    {
        public CDlgPublishToTcc2()
        {
            this.InitializeComponent();

            this.Loaded += _OnLoaded;

            oButtonOk.Click += _OnButtonOk;
            oButtonSelectFolder.Click += _OnButtonSelectFolder;
        }

        /// <summary>
        /// Each failed check focuses the offending control, warns, sets DialogResult to false and
        /// returns before any setting is written.
        /// </summary>
        protected override void _OnButtonOk(object sender, RoutedEventArgs e)
        {
            FileSpace theFileSpace = oComboFilespaces.SelectedItem as FileSpace;
            if (null == theFileSpace)
            {
                oComboFilespaces.Focus();
                VceMessageBox.ShowWarning(AssemblyContext.GetResourceString("CDlgPublishToTcc_ChooseFilespace", true));
                DialogResult = false;
                return;
            }

            string sDestinationFolder = oEditDestinationFolder.Text;
            if (string.IsNullOrEmpty(sDestinationFolder))
            {
                VceMessageBox.ShowWarning(AssemblyContext.GetResourceString("CDlgPublishToTcc_EnterDestinationFolderName", true));
                oEditDestinationFolder.Focus();
                DialogResult = false;
                return;
            }

            // GetInvalidPathChars does not contain the directory separators, so nested paths such
            // as "a/b" pass this check.
            if (sDestinationFolder.IndexOfAny(Path.GetInvalidPathChars()) != -1)
            {
                VceMessageBox.ShowWarning(string.Format(AssemblyContext.GetResourceString("CDlgPublishToTcc_TheFollowingCharactersAreInvalid", true), CPath.GetInvalidCharactersDisplayText()));
                oEditDestinationFolder.Focus();
                DialogResult = false;
                return;
            }

            // The bool casts here and below assume the check boxes are never indeterminate,
            // because casting a null bool? throws.
            if ((bool)oCheckPublishCurrentSelection.IsChecked) {
                string sSelectionName = oEditSelectionName.Text;
                if (string.IsNullOrEmpty(sSelectionName) || sSelectionName.IndexOfAny(Path.GetInvalidPathChars()) != -1)
                {
                    VceMessageBox.ShowWarning(string.Format(AssemblyContext.GetResourceString("CDlgPublishToTcc_TheFollowingCharactersAreInvalid", true), CPath.GetInvalidCharactersDisplayText()));
                    oEditSelectionName.Focus();
                    DialogResult = false;
                    return;
                }
            }

            // With no current project the handler returns without setting DialogResult.
            UIProject theProject = BrimetoOffice.TheOffice.CurrentProject;
            if(null == theProject)
                return;

            // The settings are assigned before the save attempt, so they stay on the object
            // returned by Get even if the save below fails.
            CPublishSettings oPublishSettings = CPublishSettings.Get(theProject.VceCoreProject);
            oPublishSettings.DestinationFolder = sDestinationFolder;
            oPublishSettings.FilespaceID = theFileSpace.fileSpaceId;
            oPublishSettings.PublishProjectFile = (bool)oCheckPublishProject.IsChecked;
            oPublishSettings.PublishGeoreferencedImages = (bool)oCheckPublishGeoreferencedImages.IsChecked;
            oPublishSettings.PublishLayers = (bool)oCheckPublishLineWork.IsChecked;
            oPublishSettings.PublishSnapshotsFolder = (bool)oCheckPublishSnapshotsFolder.IsChecked;

            // The save runs only when the project file is published; if it fails, DialogResult is
            // left unset.
            if (oPublishSettings.PublishProjectFile
                && !_SaveCurrentCyrarexProjectToDisk()
            )
            {
                return;
            }

            DialogResult = true;
        }

        protected virtual void _OnButtonSelectFolder(object sender, RoutedEventArgs e)
        {
            FileSpace theFileSpace = oComboFilespaces.SelectedItem as FileSpace;
            if (null == theFileSpace)
            {
                oComboFilespaces.Focus();
                VceMessageBox.ShowWarning(AssemblyContext.GetResourceString("CDlgPublishToTcc_ChooseFilespace", true));
                DialogResult = false;
                return;
            }

            // The folder dialog starts from whatever is currently typed in the destination box.
            CDlgSelectTccFolder theTccFolderDialog = new CDlgSelectTccFolder(theFileSpace.fileSpaceId, theFileSpace.FileName, oEditDestinationFolder.Text);

            if (theTccFolderDialog.ShowDialog(BrimetoOffice.TheOffice.MainWindow.Form) != System.Windows.Forms.DialogResult.OK) {
                return;
            }

            // The text is replaced only when the picker returned OK, so cancelling keeps the typed
            // value.
            oEditDestinationFolder.Text = theTccFolderDialog.m_sSelectedFolder;
        }


        protected override void OnInitDialog()
        {

            using (CWaitCursor theWaitCursor = new CWaitCursor())
            {
                UIProject theProject = BrimetoOffice.TheOffice.CurrentProject;
                if (null == theProject) return;

                CPublishSettings oPublishSettings = CPublishSettings.Get(theProject.VceCoreProject);

                oCheckPublishProject.IsChecked = oPublishSettings.PublishProjectFile;
                oCheckPublishGeoreferencedImages.IsChecked = oPublishSettings.PublishGeoreferencedImages;
                oCheckPublishLineWork.IsChecked = oPublishSettings.PublishLayers;
                oCheckPublishSnapshotsFolder.IsChecked = oPublishSettings.PublishSnapshotsFolder;
                oEditDestinationFolder.Text = oPublishSettings.DestinationFolder;
                // Without selected members the selection option is forced off and disabled, so the
                // selection-name check in the OK handler cannot be reached.
                bool bSelectionMade = GlobalSelection.SelectedMembers(theProject.VceCoreProject).Count > 0;
                if (bSelectionMade)
                {
                    oCheckPublishCurrentSelection.IsEnabled = true;
                }
                else
                {
                    oCheckPublishCurrentSelection.IsChecked = false;
                    oCheckPublishCurrentSelection.IsEnabled = false;
                }

                // The CResult of _LoadData is discarded here; error reporting happens inside it.
                Dispatcher.Invoke(() => _LoadData(oPublishSettings));
            }
        }

        /// <summary>
        /// If TCC is not connected it returns a failure carrying the resource key, without showing
        /// a message or touching the combo.
        /// </summary>
        protected virtual CResult _LoadData(CPublishSettings oPublishSettings)
        {
            if (!CTccConnection.Get().IsConnected())
            {
                return new CResult(WINERROR.E_FAIL, "CDlgPublishToTcc_TccConnectionFailed");
            }

            using (CWaitCursor theWaitCursor = new CWaitCursor())
            {
                CResult oResult = _LoadFilespaceCombo(oPublishSettings.FilespaceID);
                if (!oResult.Failed())
                {
                    return CResult.Success;
                }
                else
                {
                    // The wait cursor is cleared before the error box appears, and DialogResult is
                    // set to true before the error is shown.
                    theWaitCursor.Clear();
                    DialogResult = true;
                    VceMessageBox.ShowError(oResult.m_sError);
                    return oResult;
                }
            }
        }

        /// <summary>
        /// Fills the combo with every filespace returned by the connection and preselects the one
        /// whose id matches the stored id, ignoring case; for example a stored "ABC" selects a
        /// filespace with id "abc". If several match, the last one stays selected; if none match,
        /// nothing is selected and OK will ask for a filespace. Exceptions are turned into a failed
        /// CResult instead of propagating.
        /// </summary>
        protected virtual CResult _LoadFilespaceCombo(string sSelectedFilespaceID)
        {
            try
            {
                List<FileSpace> oSortedFilespaces = null;
                CResult oResult = CTccConnection.Get().GetFilespaces(out oSortedFilespaces);
                // On failure the existing combo items are left untouched.
                if (oResult.Failed())
                    return oResult;

                oComboFilespaces.Items.Clear();
                oComboFilespaces.DisplayMemberPath = "FileName";

                foreach (FileSpace oFilespace in oSortedFilespaces)
                {
                    oComboFilespaces.Items.Add(oFilespace);
                    if (0 == string.Compare(oFilespace.fileSpaceId, sSelectedFilespaceID, true))
                    {
                        oComboFilespaces.SelectedItem = oFilespace;
                    }
                }

                return CResult.Success;
            }
            catch (System.Exception e)
            {
                return CResult.FromException(e);
            }
        }

        /// <summary>
        /// Returns true at once when the project is neither dirty nor new. Otherwise it saves,
        /// restarts the save reminder only when Save reports success, and judges the outcome by the
        /// project's dirty and new flags afterwards rather than by Save's return value. Any
        /// exception yields false.
        /// </summary>
        protected virtual bool _SaveCurrentCyrarexProjectToDisk()
        {
            try
            {
                if (
                    !BrimetoOffice.TheOffice.CurrentProject.VceCoreProject.Dirty
                    && !BrimetoOffice.TheOffice.CurrentProject.IsNew
                ) {
                    return true;
                }

                if (BrimetoOffice.TheOffice.CurrentProject.Save())
                {
                    ProjectSaveReminderScheduler.Instance.RestartTimer();
                }

                return (!BrimetoOffice.TheOffice.CurrentProject.VceCoreProject.Dirty && !BrimetoOffice.TheOffice.CurrentProject.IsNew);
            }
            catch (System.Exception)
            {
                return false;
            }
        }
    }
}
