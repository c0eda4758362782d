#region Namespaces

using ValueListItem = Infragistics.Win.ValueListItem;
using SelectionContextMenuHandler = Brimeto.Vce.UI.Controls.Wpf.SelectionContextMenuHandler;
using GARTEBEX.Data.Converter.TrendPoint;
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.IO;
using System.Windows.Forms;
using Brimeto.DiskIO;
using Brimeto.Sdk.UI;
using Brimeto.Vce.UI.Client;
using Brimeto.Vce.UI.BaseCommands;
using Brimeto.Vce.UI.UIManager;
using Brimeto.Vce.UI.Controls;
using Brimeto.Vce.UI.Interfaces;
using Brimeto.Vce.Interfaces.SnapIn;
using Brimeto.Vce.Interfaces.ProgressBar;
using VceConstructionCommands = Brimeto.Vce.Data.Construction;
using CoreComponents = Brimeto.Vce.Core.Components;
using DataInterfaces = Brimeto.Vce.Data.Interfaces;
using ProjectInterfaces = Brimeto.Vce.Interfaces.Client;
using VceConstructionSettings = Brimeto.Vce.Data.Construction.Settings;

#endregion

namespace GARTEBEX.UI.Commands
{
  /// <summary>
  /// User interface for the ExportToTrendPoint command.
  /// </summary>
  public partial class ExportToTrendPointCmdUI : CommandUI
  {
    #region Nested Type: CommandState

    [Serializable]
    private class CommandState
    {
      public List<string> MruFiles = new List<string>();
    }

    #endregion

    //
    //
    //

    #region Variables declaration
    //
    //

    private const string trendPointExportFolderSettingName = "ExportToTrendPoint_OutputFolder";
    private const string commandStateSettingName = "ExportToTrendPoint_CommandState";
    private readonly Brimeto.Vce.Core.Components.Project vceCoreProject;
    private readonly string defaultFileExtension;
    private readonly bool exitAfterCommandExecution;
    private CommandState commandState;

    #endregion

    //
    //
    //

    #region Constructor(s) / Destructor
    //
    //

    public ExportToTrendPointCmdUI(ICommand command)
      : base(command)
    {
      defaultFileExtension = string.Empty;

      var currentProject = BrimetoOffice.TheOffice.CurrentProject;
      vceCoreProject = currentProject == null ? null : currentProject.VceCoreProject;

      if (vceCoreProject == null)
      {
        // Assert...

        // This command should never start if there is no project, therefore this test is
        // not enough grave to end up in a user message.

        return;
      }

      // Assigns the default extensions. Those are core values and independent of the Brimeto
      // UI settings, thus they cannot be changed by the user.

      defaultFileExtension = new ExportCmd().DefaultFileExtension;

      InitializeComponent();
    }

    #endregion

    //
    //
    //

    protected override void OnLoad(EventArgs e)
    {
      base.OnLoad(e);

      if (DesignMode || vceCoreProject == null)
      {
        // Assert...

        // This command should never start if there is no project, therefore this test is
        // not enough grave to end up in a user message.

        return;
      }

      // Get the most recently used files.

      commandState = OptionsManager.GetObject(commandStateSettingName, new CommandState()) as CommandState;

      var contextMenuHandler = default(SelectionContextMenuHandler);

      fileOutput.InitialDirectory = string.Empty;

      // Command with defaults

      CheckAndSetInitialDirectory();
      fileOutput.ForceDefaultExtension = false;
      fileOutput.DefaultExt = defaultFileExtension;

      // Load the most recent used paths into the file combo box

      LoadMRUIntoComboBox();

      // Add the file type filter

      fileOutput.AddFileFilter(string.Format(StrongTypedStringTable.ExportToTrendPoint_FileDescription, defaultFileExtension, defaultFileExtension));


      contextMenuHandler = new SelectionContextMenuHandler
      {
        ExcludedCommands = "DefaultSelect,Script,FileOperations,Paste,Copy"
      };

      pointSelection.ButtonContextMenu = contextMenuHandler;
      pointSelection.IsEntityValidCallback = IsValidPoint;


      contextMenuHandler = new SelectionContextMenuHandler
      {
        ExcludedCommands = "DefaultSelect,Script,FileOperations,Paste"
      };

      pointCloudSelection.ButtonContextMenu = contextMenuHandler;
      pointCloudSelection.OptionsButtonVisibility = false;
      pointCloudSelection.LockedCoordinateSystem = ((CoreComponents.WorldView)vceCoreProject.GetMemberContainer(Brimeto.Vce.Interfaces.Client.MandatoryContainers.World)).CoordinateSystemDefinition;
      pointCloudSelection.IsEntityValidCallback = IsValidPointCloud;

      // Dataset filtering selection

      contextMenuHandler = new SelectionContextMenuHandler
      {
        ExcludedCommands = "DefaultSelect,Script,FileOperations,Paste"
      };

      dataSelection.ButtonContextMenu = contextMenuHandler;
      dataSelection.IsEntityValidCallback = IsValidAdditional;

      fileOutput.Focus();
    }

    //
    //
    //

    private void CheckAndSetInitialDirectory()
    {
      if (vceCoreProject == null)
      {
        // Assert...

        // This command should never start if there is no project, therefore this test is
        // not enough grave to end up in a user message.

        return;
      }

      var projSettings = VceConstructionSettings.ConstructionCommandsSettings.ProvideObject(vceCoreProject);

      if (projSettings == null)
      {
        // Assert...

        // This command should never start if there is no project, therefore this test is
        // not enough grave to end up in a user message.

        return;
      }

      var settingsFolder = projSettings.GetString(trendPointExportFolderSettingName, string.Empty);

      if (!string.IsNullOrEmpty(settingsFolder) &&
          Directory.Exists(settingsFolder))
      {
        fileOutput.InitialDirectory = settingsFolder;
      }
    }

    //
    //
    //

    private void LoadMRUIntoComboBox()
    {
      // Clear the items

      fileOutput.UltraComboEditor.Items.Clear();

      // Load each value into the combo box

      foreach (var mru in commandState.MruFiles)
      {
        fileOutput.UltraComboEditor.Items.Add(new ValueListItem
        {
          DataValue = mru,
          Appearance = fileOutput.UltraComboEditor.ItemAppearance
        });
      }
    }

    //
    //
    //

    private void UpdateMRU()
    {
      var fileFullPath = FileFullPath;
      var index = fileOutput.UltraComboEditor.FindStringExact(fileFullPath);

      if (index < 0)
      {
        // Not yet in the list, add the entry on top

        fileOutput.UltraComboEditor.Items.Insert(0, fileFullPath, fileFullPath);
        commandState.MruFiles.Insert(0, fileFullPath);
      }
      else
      {
        // Already in the list, move the entry on top

        var filePath = fileOutput.UltraComboEditor.Items[index].DataValue as string;
        var item = new ValueListItem { DataValue = filePath, Appearance = fileOutput.UltraComboEditor.ItemAppearance };

        fileOutput.UltraComboEditor.Items.RemoveAt(index);
        commandState.MruFiles.RemoveAt(index);

        fileOutput.UltraComboEditor.Items.Insert(0, item);
        commandState.MruFiles.Insert(0, filePath);
      }

      // Save all options at once

      OptionsManager.SetValue(commandStateSettingName, commandState);
    }

    #region Dispose method

    protected override void Dispose(bool disposing)
    {
      if (disposing)
        if (components != null)
          components.Dispose();

      base.Dispose(disposing);
    }

    #endregion

    //
    //
    //

    private void SaveUserSettings()
    {
      if (vceCoreProject == null)
      {
        // Assert...

        // This command should never start if there is no project, therefore this test is
        // not enough grave to end up in a user message.

        return;
      }

      // Save only if project is open

      var projSettings = VceConstructionSettings.ConstructionCommandsSettings.ProvideObject(vceCoreProject);

      if (projSettings == null)
      {
        // Assert...

        // This command should never start if there is no project, therefore this test is
        // not enough grave to end up in a user message.

        return;
      }

      var folder = GetDirectory(FileFullPath);

      if (!string.IsNullOrEmpty(folder))
        projSettings.SetString(trendPointExportFolderSettingName, folder);
    }

    //
    //
    //

    private string GetDirectory(string path)
    {
      try
      {
        return Path.GetDirectoryName(path);
      }
      catch (System.ArgumentException)
      {
      }

      return string.Empty;
    }

    //
    //
    //

    private bool IsValidPoint(uint id)
    {
      return TrendPointDataExporter.IsValidPoint(vceCoreProject.Concordance.Lookup(id));
    }

    //
    //
    //

    private bool IsValidAdditional(uint id)
    {
      return TrendPointDataExporter.IsValidAdditionalPoint(vceCoreProject.Concordance.Lookup(id));
    }

    //
    //
    //

    private bool IsValidPointCloud(uint id)
    {
      return TrendPointDataExporter.IsValidPointCloud(vceCoreProject.Concordance.Lookup(id));
    }

    //
    //
    //

    private void ValidateControlsContent()
    {
      // Clear all control errors

      statusMessages.SetError(fileOutput, string.Empty);
      statusMessages.SetError(pointSelection, string.Empty);
      statusMessages.SetError(dataSelection, string.Empty);
      statusMessages.SetError(pointCloudSelection, string.Empty);
    }

    //
    //
    //

    private bool ValidateFileOutput()
    {
      var outputFile = FileFullPath;

      if (string.IsNullOrEmpty(outputFile))
      {
        statusMessages.SetError(fileOutput, StrongTypedStringTable.ExportToTrendPoint_EmptyFileName);
        return false;
      }

      // Needs to verify that:
      // - path is vailid
      // - destination exists

      var folder = GetDirectory(outputFile);

      if (string.IsNullOrEmpty(folder))
      {
        statusMessages.SetError(fileOutput, StrongTypedStringTable.ExportToTrendPoint_InvalidDirectoryPath);
        return false;
      }

      if (!Directory.Exists(folder))
      {
        statusMessages.SetError(fileOutput, StrongTypedStringTable.ExportToTrendPoint_InvalidDirectoryPath);
        return false;
      }

      if (File.Exists(outputFile))
      {
        // Display overwrite prompt if the file selected already exists

        string message = string.Format(StrongTypedStringTable.ExportToTrendPoint_OverwritePrompt, outputFile);
        string caption = this.Command.Caption;

        if (VceMessageBox.ShowQuestionYesNo(null, message, caption) != DialogResult.Yes)
        {
          return false;
        }
      }

      return true;
    }

    //
    //
    //

    private bool ExportData()
    {
      CYRAREX_ProgressBar.Title = this.Command.Caption;

      try
      {
        var exportData = new ExportCmd.TrendPointExportInputData(pointSelection.SelectedMembers(vceCoreProject), dataSelection.SelectedMembers(vceCoreProject), pointCloudSelection.SelectedMembers(vceCoreProject));
        var export = new ExportCmd();


        export.Progress += (object sender, DataInterfaces.ProgressEventArgs e) => 
        {
          CYRAREX_ProgressBar.Description = e.ProgressDescription;
          CYRAREX_ProgressBar.SetProgress(e.ProgressPercentage);
        };
        
        var error = default(IDictionary);
        var warning = default(string);

        if (export.ValidateData(vceCoreProject, exportData, out error, out warning) != DataInterfaces.ValidationResult.Success)
        {
          if (error.Contains(StrongTypedStringTable.ErrorKeyAreaExtractionWarningNoPointLayer))
          {
            VceMessageBox.ShowWarning(null, (string)error[StrongTypedStringTable.ErrorKeyAreaExtractionWarningNoPointLayer], this.Command.Caption);
          }
          else
          {
            if (error.Contains(StrongTypedStringTable.ErrorKeyInvalidLineCodeReferenced))
            {
              statusMessages.SetError(dataSelection, (string)error[StrongTypedStringTable.ErrorKeyInvalidLineCodeReferenced]);
            }
          }

          return false;
        }

        using (var postWaitCursor = new PostWaitCursor())
        {
          export.Export(vceCoreProject, exportData, FileFullPath);
        }

        var transactionManager = vceCoreProject.TransactionManager;

        transactionManager.AddBeginMark(Brimeto.Vce.Core.CommandGranularity.ProjectLevel, this.Command.Caption);

        using (var transactMethod = new Brimeto.Vce.Core.TransactMethodCall((Brimeto.Vce.Interfaces.Core.ITransactionCollector)transactionManager))
        {
          SaveUserSettings();
          transactMethod.Commit();
        }

        transactionManager.AddEndMark(Brimeto.Vce.Core.CommandGranularity.ProjectLevel);

        UpdateMRU();
      }
      catch (UnauthorizedAccessException ex)
      {
        VceMessageBox.ShowError(ex.Message);
        return false;
      }
      finally
      {
        CYRAREX_ProgressBar.Title = string.Empty;
      }

      return true;
    }

    //
    //
    //

    #region Accessors
    //
    //

    private string FileFullPath
    {
      get
      {
        if (string.IsNullOrEmpty(Path.GetExtension(this.fileOutput.Text)))
        {
          // If no extension has been given by the user, use the default value.

          this.fileOutput.Text = Path.ChangeExtension(this.fileOutput.Text, defaultFileExtension);
        }

        // Try to combine path info with the initial directory

        string path = this.fileOutput.Text;

        if (!string.IsNullOrEmpty(path))
        {
          // Not empty...

          if (string.IsNullOrEmpty(GetDirectory(this.fileOutput.Text)))
          {
            path = Path.Combine(this.fileOutput.InitialDirectory, this.fileOutput.Text);
          }
        }

        return path;
      }
    }

    #endregion

    #region Event handler(s)
    //
    //
    //

    internal void ToolClick(Infragistics.Win.UltraWinToolbars.ToolClickEventArgs eventArgs)
    {
    }

    //
    //
    //

    private void ultraExplorerBarSettings_GroupCollapsing(object sender, Infragistics.Win.UltraWinExplorerBar.CancelableGroupEventArgs eventArgs)
    {
      // Avoid item collapsing. This would create a "disappeared" item settings, that would then appear only with a long click.

      eventArgs.Cancel = (eventArgs.Group.Settings.ShowExpansionIndicator != Infragistics.Win.DefaultableBoolean.True);
    }

    //
    //
    //

    private void BrowseFile_TextChanged(object sender, EventArgs e)
    {
      // Reset error message when the user change the output folder

      statusMessages.SetError(fileOutput, string.Empty);
    }

    private void FileOutput_Enter(object sender, EventArgs e)
    {
      pointSelection.ProcessGlobalSelectionChanges = false;
      dataSelection.ProcessGlobalSelectionChanges = false;
    }

    private void TIN_ValueChanged(object sender, ValueChangedEventArgs e)
    {
      statusMessages.SetError(pointSelection, string.Empty);
      statusMessages.SetError(pointCloudSelection, string.Empty);
      statusMessages.SetError(dataSelection, string.Empty);
    }

    private void ButtonOk_Click(object sender, EventArgs e)
    {
      ValidateControlsContent();

      // This test can add a new warning message. That's why it is off-loaded to this separate function.

      // Need to be done before everything else.

      if (!ValidateFileOutput())
      {
        return;
      }

      if (!ExportData())
      {
        return;
      }

      Brimeto.Vce.Core.GlobalSelection.Clear();

      CloseCommand();
    }

    private void ButtonCancel_Click(object sender, EventArgs e)
    {
      if (exitAfterCommandExecution)
      {
        return;
      }

      // Close...

      CloseCommand();
    }

    //
    //
    //

    private void PointSelection_Enter(object sender, EventArgs e)
    {
      pointSelection.ProcessGlobalSelectionChanges = true;
      dataSelection.ProcessGlobalSelectionChanges = false;
      pointCloudSelection.ProcessGlobalSelectionChanges = false;
    }

    private void PointSelection_Leave(object sender, EventArgs e)
    {
      var serialNumbers = pointSelection.SelectedMembers(vceCoreProject).Cast<ISnapIn>().Where(x => IsValidPoint(x.SerialNumber)).Select(x => x.SerialNumber).ToArray();

      if (serialNumbers.Length != pointSelection.Count)
        pointSelection.SetSelection(vceCoreProject, serialNumbers);
    }

    //
    //
    //

    private void DataSelection_Enter(object sender, EventArgs e)
    {
      pointSelection.ProcessGlobalSelectionChanges = false;
      dataSelection.ProcessGlobalSelectionChanges = true;
      pointCloudSelection.ProcessGlobalSelectionChanges = false;
    }

    private void DataSelection_Leave(object sender, EventArgs e)
    {
      var serialNumbers = dataSelection.SelectedMembers(vceCoreProject).Cast<ISnapIn>().Where(x => IsValidAdditional(x.SerialNumber)).Select(x => x.SerialNumber).ToArray();

      if (serialNumbers.Length != dataSelection.Count)
        dataSelection.SetSelection(vceCoreProject, serialNumbers);
    }

    //
    //
    //

    private void PointCloudSelection_Enter(object sender, EventArgs e)
    {
      pointSelection.ProcessGlobalSelectionChanges = false;
      dataSelection.ProcessGlobalSelectionChanges = false;
      pointCloudSelection.ProcessGlobalSelectionChanges = true;
    }

    private void PointCloudSelection_Leave(object sender, EventArgs e)
    {
      var serialNumbers = pointCloudSelection.SelectedMembers(vceCoreProject).Cast<ISnapIn>().Where(x => IsValidPointCloud(x.SerialNumber)).Select(x => x.SerialNumber).ToArray();

      if (serialNumbers.Length != pointCloudSelection.Count)
        pointCloudSelection.SetSelection(vceCoreProject, serialNumbers);
    }
    #endregion
  }
}
