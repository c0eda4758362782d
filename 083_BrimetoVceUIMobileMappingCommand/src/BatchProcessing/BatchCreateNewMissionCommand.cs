/*
 * Imports a mission from an .mxdb file into the batch file selected in the current project.
 * Execute first asks the user for the .mxdb file and stops if they cancel or the file does not
 * exist. It then looks for a matching .smrmsg file and asks for one when none is found. Both paths
 * are passed to the importer's settings, and the import runs inside a single undoable transaction.
 * The project is then recalculated and the explorer refreshed.
 */
using System;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Infragistics.Win.UltraWinToolbars;
using Brimeto.Vce.UI.MobileMappingCommands;
using Brimeto.Sdk.Geometry;
using Brimeto.Sdk.Properties;
using Brimeto.Sdk.UI;
using Brimeto.Sdk.UserInterfaces;
using Brimeto.Vce.Core;
using Brimeto.Vce.Core.Components;
using Brimeto.Vce.Coordinates.CoordinateSystemDefinition;
using Brimeto.Vce.Coordinates.CoordinateTransformation;
using Brimeto.Vce.Data;
using Brimeto.Vce.Data.MobileMapping.Batch;
using Brimeto.Vce.Interfaces.Client;
using Brimeto.Vce.MobileMapping;
using Brimeto.Vce.MobileMapping.BatchProcessor;
using Brimeto.Vce.UI.BaseCommands;
using Brimeto.Vce.UI.UIManager;
using Brimeto.Vce.UI.Controls;
using Brimeto.Vce.UI.Interfaces;
using Brimeto.Vce.UI.ProjectExplorer2;

namespace Brimeto.Vce.UI.MobileMappingCommands.BatchProcessing
{
  [Command, Guid("04D11247-CEB6-4F6C-9C28-92326C1D690B")]
  public class BatchCreateNewMissionCommand : CommandBase
  {
    #region ICommandExtension Members
    public override string Key { get { return StrongTable.BatchCreateNewMission_Key; } }
    public override string Caption { get { return StrongTable.BatchAddMission_Caption; } }
    public override string Category { get { return ToolCategoryStrings.Tools; } }
    public override string CommandName { get { return StrongTable.BatchAddMission_CommandName; } }
    public override IRasterBitmap ImageSmall { get { return null; } }
    public override void Execute(params object[] Parameters)
    {
      Project currentProject = BrimetoOffice.TheOffice.CurrentProject.VceCoreProject;
      // Only the first selected batch file is used when several are selected.
      MobileMappingBatchFile batchFile = GlobalSelection.SelectedMembers(currentProject).OfType<MobileMappingBatchFile>().FirstOrDefault();

      // Prompt for .mxdb file to import
      string filePath = string.Empty;
      using (var importFileDialog = new OpenFileDialog())
      {
        importFileDialog.Filter = StrongTable.BatchAddMission_MxdbFilter;
        importFileDialog.Title = StrongTable.BatchAddMission_AssignMxdb;
        if (importFileDialog.ShowDialog() != DialogResult.OK)
          return;
        filePath = importFileDialog.FileName;
      }
      // Stops quietly when the chosen path does not exist.
      if (!File.Exists(filePath))
        return;

      // Optionally prompt for .smrmsg file
      bool ambiguousSbets = false;
      // The lookup is based on the .mxdb path, and the flag it sets by reference signals that more
      // than one candidate was found. In that case the user is warned, but the returned path is
      // still used.
      string sbetPath = BaseMobileMappingImporter.FindSbetFile(filePath, ref ambiguousSbets);
      if (ambiguousSbets)
        VceMessageBox.ShowWarning(StrongTable.BatchAddMission_moreSbets);
      // When no file was found, the user may pick one. If they cancel, sbetPath stays empty and
      // the import still goes ahead.
      if (string.IsNullOrEmpty(sbetPath))
      {
        VceMessageBox.ShowInformation(StrongTable.BatchAddMission_AssignSbetExplanation);
        using (var importFileDialog = new OpenFileDialog())
        {
          importFileDialog.Filter = StrongTable.BatchAddMission_SmrmsgFilter;
          importFileDialog.Title = StrongTable.BatchAddMission_AssignSbet;
          if (importFileDialog.ShowDialog() == DialogResult.OK)
            sbetPath = importFileDialog.FileName;
        }
      }

      // Import the file
      var importer = new MobileMappingBatchImporter(currentProject, batchFile);
      // The paths are assigned only when the importer's settings are of the batch settings type.
      // Otherwise the import runs with the importer's own settings.
      MMBatchImporterSettings settings = importer.Settings as MMBatchImporterSettings;
      if (settings != null)
      {
        settings.BatchFilePath = batchFile.FilePath;
        settings.SbetPath      = sbetPath;
      }

      ITransactionControl transactionControl = currentProject.TransactionManager;
      // Allow the user to undo all instances created when they edited the project.
      transactionControl.AddBeginMark(CommandGranularity.Member, StringTable.MobileMappingBatchMission_Mission_Edit);
      bool ok = false;
      using (TransactMethodCall tmc = new TransactMethodCall(transactionControl))
      {
        // The import runs inside the transaction, and Commit is reached only if Import returns
        // without throwing.
        importer.Import(filePath, currentProject, ImportInformation.GetImportInformation(currentProject), null, ref ok);
        tmc.Commit();
      }
      transactionControl.AddEndMark(CommandGranularity.Member);

      // Ensure the new mission has been set
      if (importer.CurrentImportedBatchMission == null)
        throw new NullReferenceException("BatchMission was not set during import");

      // The project is recalculated so the imported mission is processed, and the explorer is
      // refreshed to show it.
      currentProject.Calculate(true);
      ExplorerData.TheExplorer.UpdateData();
    }
    public override void UpdateTool(ToolBase Tool, UIProject CurrentProject)
    {
      // The flag starts as true and changes only when a project is open.
      bool isBatchFileSelected = true;
      Project cProject = null;
      if (BrimetoOffice.TheOffice.CurrentProject != null)
        cProject = BrimetoOffice.TheOffice.CurrentProject.VceCoreProject;
      // With an open project, the tool is enabled only when at least one batch file is among the
      // selected members, which Execute relies on.
      if (cProject != null)
        isBatchFileSelected = GlobalSelection.SelectedMembers(cProject).OfType<MobileMappingBatchFile>().Any();
      Tool.SharedProps.Enabled = isBatchFileSelected;
    }
    #endregion
  }
}
