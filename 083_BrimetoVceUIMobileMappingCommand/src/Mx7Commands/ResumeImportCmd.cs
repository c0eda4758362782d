/*
 * Offers to resume an interrupted mobile-mapping import, and wires static handlers that ask the
 * user to relocate missing original data files for missions and exporters, block project saves
 * while an import runs, and show converter and pre-resume errors. The static constructor attaches
 * all handlers once, before the type is first used. ImportResume.ResumeFlag is the state they
 * share: Execute sets it when the user declines to resume, which stops further prompts, and
 * unloading a project clears it again. Execute saves the project if needed, tries the resume and
 * then runs the mobile import command only when the resume succeeded.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Infragistics.Win.UltraWinToolbars;
using Brimeto.Sdk.UI;
using Brimeto.Sdk.UserInterfaces;
using Brimeto.Vce.Core.Components;
using Brimeto.Vce.Data.Interfaces;
using Brimeto.Vce.Data.MobileMapping;
using Brimeto.Vce.Data.MobileMapping.Traceability;
using Brimeto.Vce.Data.Results;
using Brimeto.Vce.MobileMapping;
using Brimeto.Vce.MobileMapping.Exporters.Horus;
using Brimeto.Vce.MobileMapping.Exporters.Mapillary;
using Brimeto.Vce.MobileMapping.Exporters.TMX;
using Brimeto.Vce.UI.Controls;
using Brimeto.Vce.UI.Interfaces;
using Brimeto.Vce.UI.UIManager;
using Brimeto.Vce.UI.Wrapper;

namespace Brimeto.Vce.UI.MobileMappingCommands.Mx7Commands
{
    [Command, Guid("B80EC959-C698-406A-B22C-819AE075E3D4")]
    public class ResumeImportCmd : BaseCommands.CommandBase
    {
        /// <summary>
        /// Appended to a localized name to form an OpenFileDialog filter of the form
        /// "name|pattern", e.g. "Databases" becomes "Databases|*.mxdb".
        /// </summary>
        private const string MxdbFileFilter = "|*.mxdb";

        #region Constructor

        static ResumeImportCmd()
        {
            // delegate for update file search after a new import
            TrajectoryVersion.RefreshAction = delegate
            {
                Project project = BrimetoOffice.TheOffice.CurrentProject.VceCoreProject;
                if (project == null)
                    return;
                if (project.InCalculateLoop == false)
                    project.Calculate();
                BrimetoOffice.TheOffice.CommandProcessor.ExecuteCommand(StrongTable.Com_ClearComputationsCmd, false);
            };

            // Removing each handler before adding it keeps these events from holding the same
            // handler twice.
            UIEvents.BeforeUIProjectInitialSave -= ConfirmBeforeUIProjectSaveWhileImporting;
            UIEvents.BeforeUIProjectUnloaded -= ConfirmBeforeUIProjectUnloadedWhileImporting;
            UIEvents.BeforeUIProjectUnloaded += ConfirmBeforeUIProjectUnloadedWhileImporting;
            UIEvents.BeforeUIProjectInitialSave += ConfirmBeforeUIProjectSaveWhileImporting;

            ImportExportHelper.WarningsBeforeResumeEvent -= ShowWarningDialogBeforeResume;
            ImportExportHelper.WarningsBeforeResumeEvent += ShowWarningDialogBeforeResume;

            // These exporter and device-data events are only added to, with no removal first.
            ExporterCubical.OriginalBRAVIBEXDataSourceInvalidEvent += FindOriginalBRAVIBEXLinkedFileForExportWithoutRis;
            ExporterOrbitGtPanorama.OriginalBRAVIBEXDataSourceInvalidEvent += FindOriginalBRAVIBEXLinkedFileForExportWithoutRis;
            ExporterHorus.OriginalBRAVIBEXDataSourceInvalidEvent += FindOriginalBRAVIBEXLinkedFileForExportWithoutRis;
            ExporterMapillary.OriginalBRAVIBEXDataSourceInvalidEvent += FindOriginalBRAVIBEXLinkedFileForExportWithoutRis;
            MobileMappingDeviceData.OriginalBravibexDataSourceInvalidEvent += FindOriginalBRAVIBEXLinkedFileForMissionWithRis;
            ImportExportHelper.ConverterExceptionEvent += ImportExportHelper_ConverterExceptionWarning;
        }

        private static void ShowWarningDialogBeforeResume(object sender, EventArgs e)
        {
            // The event passes the message text as the sender; a sender that is not a string
            // becomes null here.
            VceMessageBox.ShowError(sender as string);
        }

        private static void ConfirmBeforeUIProjectUnloadedWhileImporting(object sender, UIEventArgs e)
        {
            // Clears the "user declined" flag so that the next loaded project gets the resume
            // prompt again.
            ImportResume.ResumeFlag = false;
        }

        private static void FindOriginalBRAVIBEXLinkedFileForMissionWithRis(object sender, EventArgs e)
        {
            MobileMappingDeviceData deviceData = sender as MobileMappingDeviceData;
            // Acts only on device data flagged for repair; the flags are cleared below when the
            // user gives up.
            if (!deviceData.RequestForLinkRepair)
                return;
            RepairMission repairMission = new RepairMission(deviceData.Run.ContainingMission);
            var bravibexLinkedFile = repairMission.BravibexDataSourcePath;
            string selectedLinkedFile = String.Empty;

            // An existing stored path is used as it is, without asking the user.
            if (File.Exists(bravibexLinkedFile))
            {
                selectedLinkedFile = bravibexLinkedFile;
            }
            else if (LinkedFileSearch(bravibexLinkedFile))
            {
                var openFileDialog = new OpenFileDialog
                {
                    Multiselect = false,
                    CheckFileExists = true,
                    Filter = StrongTable.MxDb_Database_FilterName + MxdbFileFilter,
                    Title = StringTable.ResourceManager.GetString(StrongTable.MX7_FindOriginalMxdbFileTitle)
                };
                // Repeats until the user picks a database that CanImportMxdb accepts (it returns
                // an empty string) or cancels the dialog, which ends the loop with an empty
                // selection.
                do
                {
                    selectedLinkedFile = openFileDialog.ShowDialog() == DialogResult.OK
                        ? openFileDialog.FileName
                        : String.Empty;
                    if (string.IsNullOrEmpty(selectedLinkedFile))
                        break;

                    string importError = MobileMappingMission.CanImportMxdb(selectedLinkedFile);
                    if (importError != String.Empty)
                    {
                        VceMessageBox.ShowError(
                            BrimetoOffice.TheOffice.MainWindow.Form,
                            String.Format(StringTable.ResourceManager.GetString(StrongTable.MX7_MxdbCannotBeImported),
                                selectedLinkedFile, importError));
                        // Resetting the selection keeps the loop going, so the dialog reopens
                        // after the error is shown.
                        selectedLinkedFile = String.Empty;
                    }
                } while (selectedLinkedFile == String.Empty);
            }

            // Empty when the user declined the search question or cancelled the dialog. Every
            // device data in every run of the mission is then unflagged, so the user is not asked
            // once per device.
            if (string.IsNullOrEmpty(selectedLinkedFile))
            {
                foreach (MobileMappingDeviceData deviceDataItem in deviceData.ContainingMission.Runs.SelectMany(i => i.OfType<MobileMappingDeviceData>()))
                {
                    // we don't need to repair each device data in the same mission
                    deviceDataItem.RequestForLinkRepair = false;
                }
                return;
            }
            repairMission.RepairOriginalBravibexDataSource(selectedLinkedFile);
        }

        private static void FindOriginalBRAVIBEXLinkedFileForExportWithoutRis(object sender, EventArgs e)
        {
            // The sender must implement IHaveBRAVIBEXDataSourceLink, otherwise this cast throws.
            IHaveBRAVIBEXDataSourceLink orbitGtExporter = (IHaveBRAVIBEXDataSourceLink)sender;
            if (string.IsNullOrEmpty(orbitGtExporter.MissionId))
            {
                // Without a mission id there is no key into OriginalDataSources, so the export is
                // failed.
                throw new ExporterFailureException(StringTable.ResourceManager.GetString(StrongTable.ERR_MX_Export_GT_OriginalDataNotFound));
            }
            var bravibexLinkedFile = orbitGtExporter.MobileMappingContainer.OriginalDataSources[orbitGtExporter.MissionId];

            string selectedLinkedFile;
            if (File.Exists(bravibexLinkedFile))
            {
                selectedLinkedFile = bravibexLinkedFile;
            }
            else
            {
                // If the user declines the search, nothing is changed and the export goes on with
                // the stored path.
                if (!LinkedFileSearch(bravibexLinkedFile))
                    return;

                var openFileDialog = new OpenFileDialog
                {
                    Multiselect = false,
                    CheckFileExists = true,
                    Filter = StringTable.ResourceManager.GetString(StrongTable.MX7_FindOriginalBravibexFileFilter),
                    Title = StringTable.ResourceManager.GetString(StrongTable.MX7_FindOriginalBravibexFileTitle)
                };
                selectedLinkedFile = openFileDialog.ShowDialog() == DialogResult.OK
                    ? openFileDialog.FileName
                    : String.Empty;
            }

            if (String.IsNullOrEmpty(selectedLinkedFile))
                return;

            // Stores the chosen file under the mission id, so later lookups for this mission use
            // the new path.
            orbitGtExporter.MobileMappingContainer.OriginalDataSources[orbitGtExporter.MissionId] = selectedLinkedFile;

            // The query is lazy and is evaluated again by each FirstOrDefault and by the foreach
            // below.
            var runList =
                from run in orbitGtExporter.MobileMappingContainer.OfType<MobileMappingRun>()
                where run.Mission == orbitGtExporter.MissionId
                select run;

            var originalFileName = Path.GetFileName(runList.FirstOrDefault().TrajectorySource);
            var newFileName = String.Empty;
            // Searches the chosen file's folder and all its subfolders for the trajectory file
            // name and takes the first match. For example, a selected D:\new\m.dat and an old
            // trajectory C:\old\t.txt look for t.txt under D:\new.
            newFileName =
                Directory.GetFiles(Path.GetDirectoryName(selectedLinkedFile), originalFileName,
                    SearchOption.AllDirectories).FirstOrDefault();

            // Only the first run's path is compared; if it differs, every run of the mission is
            // pointed to the found file.
            if (runList.FirstOrDefault().TrajectorySource != newFileName)
            {
                foreach (var originalTsourceFile in runList)
                    originalTsourceFile.TrajectorySource = newFileName;
            }
        }

        private static void ImportExportHelper_ConverterExceptionWarning(object sender, ExternalExceptionEventArgs e)
        {
            VceMessageBox.ShowError(e.ExceptionMessage);
        }

        private static void ConfirmBeforeUIProjectSaveWhileImporting(object sender, CancelUIEventArgs e)
        {
            // Saving is allowed when no import is running; otherwise the save is cancelled and the
            // user is told why.
            if (!Importer.ImportIsRunning)
                return;
            e.Cancel = true;
            VceMessageBox.ShowInformation(
                BrimetoOffice.TheOffice.MainWindow.Form,
                StringTable.ResourceManager.GetString(StrongTable.DC_MX7_ImportStillRunning_NoSaveAllowed));
        }

        #endregion

        #region Properties

        public override String Key
        {
            get { return StrongTable.ResumeImportCmd_Key; }
        }

        public override String Caption
        {
            get
            {
                // Looks up the resource named by Key followed by "_Caption".
                return AssemblyContext.GetResourceString(
                    Key + "_Caption");
            }
        }

        public override String Category
        {
            get
            {
                return ToolCategoryStrings.Hidden;
            }
        }

        public override String CommandName
        {
            get
            {
                // Looks up the resource named by Key followed by "_CommandName".
                return AssemblyContext.GetResourceString(Key + "_CommandName");
            }
        }

        public override Boolean Hidden
        {
            get
            {
                return true;
            }
        }

        public override IRasterBitmap ImageSmall
        {
            get { return null; }
        }

        #endregion

        #region Public Methods

        public override void Execute(params Object[] Parameters)
        {
            // The Parameters array is not used; all input comes from the current project.
            Project proj = BrimetoOffice.TheOffice.CurrentProject.VceCoreProject;
            String message = StringTable.ResourceManager.GetString(StrongTable.MX7_ContinueUnfinishedImport);
            String msgTitle = StringTable.ResourceManager.GetString(StrongTable.MX7_UnfinishedImportDetectedTitle);
            String firstFile = ImportResume.GetFirstNotImportedBRAVIBEXPath(proj);

            // An empty path means there is no unfinished import to resume.
            if (string.IsNullOrEmpty(firstFile))
                return;

            // No prompt is shown after the user has declined once, or while an import is already
            // running.
            if (ImportResume.ResumeFlag || Importer.ImportIsRunning)
                return;

            DialogResult result = VceMessageBox.Show(
                String.Format(message, firstFile),
                                            msgTitle, MessageBoxButtons.YesNo);

            if (result == DialogResult.No)
            {
                // Declining stops further prompts until a project unload resets the flag.
                ImportResume.ResumeFlag = true;
                return;
            }

            Boolean resumeSuccessful = false;

            try
            {
                // Unfortunately, saving the project if something changed is the only way to ensure we didn't miss anything:
                if (Brimeto.Vce.Data.Results.ResultContainer.ProvideResultContainer(proj).LastComputationCancelledByUser) // Brimeto.Vce.Data. written: no enclosing namespace holds Results
                    BrimetoOffice.TheOffice.CommandProcessor.ExecuteCommand(StrongTable.Com_SaveCmd);


                // The project is saved first when the last computation was cancelled by the user,
                // and only then is the resume tried.
                resumeSuccessful = ImportResume.TryToResumeCanceledImportJob(proj);

            }
            catch (Exception exc)
            {
                // Only a FileNotFoundException whose inner exception carries the original data
                // source in its Message is handled here; anything else is rethrown with its stack
                // trace kept.
                var fileNotFoundException = exc as FileNotFoundException;
                if (fileNotFoundException == null)
                    throw;

                if (fileNotFoundException.InnerException == null)
                    throw;

                // The inner message is used as the key into the container's OriginalDataSources.
                var originalDataSource = fileNotFoundException.InnerException.Message;
                var containingMission =
                    MobileMappingContainer.GetUniqueInstance(
                        BrimetoOffice.TheOffice.CurrentProject.VceCoreProject);

                if (containingMission == null || string.IsNullOrEmpty(originalDataSource))
                    throw;

                // Declining returns with resumeSuccessful still false, so the import command is
                // not run.
                if (!LinkedFileSearch(fileNotFoundException.FileName))
                    return;

                var openFileDialog = (new OpenFileDialog
                {
                    Multiselect = false,
                    CheckFileExists = true,
                    Filter = StringTable.ResourceManager.GetString(StrongTable.MX7_FindOriginalDatafileFilter),
                    Title = StringTable.ResourceManager.GetString(StrongTable.MX7_FindOriginalDatafileTitle)
                });
                var selectedOriginalFile = openFileDialog.ShowDialog() == DialogResult.OK
                    ? openFileDialog.FileName
                    : String.Empty;
                // The replacement path is recorded, but resumeSuccessful stays false, so this call
                // does not start the import.
                if (!string.IsNullOrEmpty(selectedOriginalFile))
                    containingMission.OriginalDataSources[originalDataSource] = selectedOriginalFile;
            }

            // The mobile import runs only after a resume that reported success without throwing.
            if (resumeSuccessful)
                BrimetoOffice.TheOffice.CommandProcessor.ExecuteCommand(StrongTable.MX7_RunMobileImport);
        }

        private static Boolean LinkedFileSearch(string bravibexLinkedFile)
        {
            var message = string.Format(StringTable.ResourceManager.GetString(StrongTable.MX7_FindOriginalDatafile),
                bravibexLinkedFile);
            var title = StringTable.ResourceManager.GetString(StrongTable.MX7_FindOriginalDatafileTitle);

            // True only when the user answers OK; cancelling the question means that no file
            // dialog is shown.
            var result =
                VceMessageBox.ShowQuestionOKCancel(BrimetoOffice.TheOffice.MainWindow.Form, message, title) ==
                DialogResult.OK;
            return result;
        }

        public override void UpdateTool(ToolBase Tool, UIManager.UIProject CurrentProject)
        {
        }

        #endregion
    }
}
