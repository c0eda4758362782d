/*
 * Runs a dialog that lets the user pick sheets from the project's plan-set tree and export them in
 * groups to numbered DWG or DXF files in a chosen folder. OnLoad builds the checkbox tree from the
 * plan-set container, subscribes to model add, edit and delete events so the tree follows the
 * model, and restores the last used options. Pressing OK runs OnExportRequested under a progress
 * bar: it validates the inputs, groups the checked sheets into pages, picks unused file names,
 * validates each group with the exporter and only then exports every group. The _update flag is
 * shared by the handlers so that changes made by code are not treated as user edits.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using Infragistics.Win.UltraWinExplorerBar;
using Brimeto.Vce.Core;
using Brimeto.Vce.Core.Components;
using Brimeto.Vce.Core.TemporaryGraphics;
using Brimeto.Vce.Core.Transactions;
using Brimeto.Vce.UI.BaseCommands;
using Brimeto.Vce.UI.Interfaces;
using Brimeto.Vce.UI.UIManager;
using Brimeto.Vce.UI.UIManager.Util;
using Brimeto.Vce.Interfaces.Core;
using Brimeto.Vce.Data.Construction.Settings;
using Brimeto.Vce.Interfaces.Client;
using static Brimeto.Vce.Data.DWG.DwgWriter;
using Brimeto.DiskIO;
using Brimeto.Vce.Data.DWG;
using Brimeto.Vce.Data.Interfaces;
using DwgExportSettings = Brimeto.Vce.Data.DWG.DwgExporter.DwgExportSettings;
using DxfExportSettings = Brimeto.Vce.Data.DWG.DxfExporter.DxfExportSettings;
using ACadExportSettings = Brimeto.Vce.Data.DWG.ACadExporter.ACadExportSettings;
using Brimeto.Vce.Alignment;
using Brimeto.Vce.Interfaces;
using Brimeto.Vce.Interfaces.SnapIn;
using Brimeto.Vce.Interfaces.ProgressBar;
using Brimeto.Vce.PlanSet;
using Brimeto.Vce.UI.BaseCommands.ExportCmd;
using Brimeto.Vce.UI.Controls;
using WorldViewTransientGraphics = Brimeto.Vce.Interfaces.GE.PrimitiveProviders.WorldViewTransientGraphics;

namespace GARTEBEX.UI.Commands
{
    public partial class ExportSheetsToDwgDxfCmdUI : CommandUI
    {
    #region Private Fields

      private readonly Project                        _project  ;

      /// <summary>
      /// Set while the model event handlers are attached, so MonitorModelEvents subscribes only
      /// once and DetermineContols unsubscribes only what was subscribed.
      /// </summary>
      private bool                                    _treeMonitored;
      /// <summary>
      /// Re-entrancy flag: raised while code changes the tree, the sheet count or the loaded
      /// entries, so the check, value and text handlers ignore the events those changes raise.
      /// </summary>
      private bool                                    _update;
      /// <summary>
      /// Plan-set container the tree is built from; it is fetched lazily and stays null until the
      /// project has one.
      /// </summary>
      private PlanSetSheetViews _container;
      /// <summary>
      /// Set only at the very end of OnExportRequested, after the export and the saved settings,
      /// and read by OkButton_Click to decide whether to close.
      /// </summary>
      private bool                                    _exportAppoached;

      /// <summary>
      /// Keys under which the dialog options are stored in ConstructionCommandsSettings;
      /// LoadUserEntries and RememberUserEntries use the same four keys.
      /// </summary>
      private const string FileType_Key = "ExportSheetCmdUI_OutputFileType";
      private const string OutputFolder_Key = "ExportSheetCmdUI_OutputFolder";
      private const string SheetPerFile_Key = "ExportSheetCmdUI_SheetCount";
      private const string FilePrefix_Key   = "ExportSheetCmdUI_FileName";

      #endregion Private Fields

      /// <see cref="CommandUI.CommandUI(Brimeto.Vce.UI.Interfaces.ICommand)"/>
      public ExportSheetsToDwgDxfCmdUI( Brimeto.Vce.UI.Interfaces.ICommand command ) : base( command )
      {
        // Without a project the designer controls are never created, and OnLoad returns early for
        // the same reason.
        _project = BrimetoOffice.TheOffice.CurrentProject?.VceCoreProject;
        if (_project == null)
          return;

        InitializeComponent();
      }

    #region Protected Methods

      /// <see cref="CommandUI.OnLoad(EventArgs)"/>
      protected override void OnLoad(EventArgs e)
      {
      base.OnLoad(e);

      if (DesignMode || _project == null)
        return;

        // edit sheet name EndEdit event handler
         ((Infragistics.Win.UltraWinEditors.TextEditorControlBase)OutputFolderField.UltraTextEditor)
            .AfterExitEditMode += OutputFolderField_AfterEdit;

        // The tree is built before the model events are attached and before the saved entries are
        // loaded, and the loading runs under _update so the prefix and count handlers stay silent.
        BuildSheetsTree();
        MonitorModelEvents();

        _update = true;
        LoadUserEntries();
        _update = false;
      }

      protected override void Dispose( bool disposing )
      {
        if (disposing && ( components != null ))
        {
          // Detaches the model event handlers; the static model events would otherwise keep
          // calling into this disposed form.
          DetermineContols();
          components.Dispose();
        }
        base.Dispose( disposing );
      }

    #endregion Protected Methods

    #region Internal Methods

      /// <summary>
      /// Command button click event handler.
      /// </summary>
      /// <param name="a"></param>
      internal void ToolClick( Infragistics.Win.UltraWinToolbars.ToolClickEventArgs sender )
      {
      }

    #endregion Internal Methods

    #region Private Methods

      /// <summary>
      /// Restores the saved options. The defaults are DWG, the project data path when the stored
      /// folder is empty or no longer exists, 30 sheets per file and the table's default prefix.
      /// </summary>
      private void LoadUserEntries()
      {
        if (_project == null)
          return;

        var settings = ConstructionCommandsSettings.ProvideObject( _project ) ;
        if (settings == null)
          return;

        // File type
        var dwg = settings.GetBoolean(FileType_Key, true);
        // Working directory
        var folder = settings.GetString(OutputFolder_Key, string.Empty);

        DwgRadio.Checked = dwg;
        DxfRadio.Checked = !dwg;

        // Folder
        if (!string.IsNullOrEmpty(folder) && System.IO.Directory.Exists(folder))
        {
          OutputFolderField.UltraTextEditor.Text = folder;
        }
        else
        {
          // A missing stored folder falls back here instead of being shown with a validation
          // error.
          OutputFolderField.UltraTextEditor.Text = SearchPath.DefaultProjectDataPath;
        }
        // Sheets per file
        SheetCountField.Value = settings.GetInt32(SheetPerFile_Key, 30);
        // File Prefix
        FileNameField.Text = settings.GetString(FilePrefix_Key, StrongTypedStringTable.ExportSheetsToDwgDxf_DefaultSheetPrefix );
      }

      /// <summary>
      /// Saves the current options under the same keys LoadUserEntries reads; it is called only
      /// from OnExportRequested, inside a transaction, after a finished export.
      /// </summary>
      private void RememberUserEntries()
      {
        if (_project == null)
          return;

        var settings = ConstructionCommandsSettings.ProvideObject( _project ) ;
        if (settings == null)
          return;
        // File type
        settings.SetBoolean(FileType_Key, DwgRadio.Checked);

        // Folder
        settings.SetString(OutputFolder_Key, OutputFolderField.UltraTextEditor.Text);
    // Sheets per file
        settings.SetInt32(SheetPerFile_Key, (int) SheetCountField.Value);
        // File Prefix
        settings.SetString(FilePrefix_Key, FileNameField.Text );
      }

      private void MonitorModelEvents()
      {
        if (!_treeMonitored)
        {
          ModelEvents.EntityAdded += new EventHandler<EntityEventArgs>( OnEntityAdded_CalledByExportDataSetToDwgDxfCmdUI );

          ModelEvents.EntityEdited += ModelEvents_EntityEdited;
          ModelEvents.EntityDeleting += ModelEvents_EntityDeleting;

          _treeMonitored = true;
        }
      }

      private void DetermineContols()
      {
      if (!_treeMonitored)
        return;

        ModelEvents.EntityAdded -= OnEntityAdded_CalledByExportDataSetToDwgDxfCmdUI;

        ModelEvents.EntityEdited -= ModelEvents_EntityEdited;
        ModelEvents.EntityDeleting -= ModelEvents_EntityDeleting;

        _treeMonitored = false;
      }

      /// <summary>
      /// Entity added callback.
      /// </summary>
      /// <param name="a"></param>
      /// <param name="b"></param>
      private void OnEntityAdded_CalledByExportDataSetToDwgDxfCmdUI( object sender, EntityEventArgs e )
      {
        TreeNode node;
        _update = true;
      // The first added entity may be what creates the plan-set container, so the tree is only
      // built once the container can be found.
      if (_container == null)
        {
          _container = PlanSetSheetView.GetPlanSetContainer( _project );
          if (_container != null)
            BuildSheetsTree();
        }
        // only sheets are shown in the tree
        else if (_project.Concordance.Lookup( e.EntitySerialNumber ) is ISheetSortOrder)
        {
          // update tree
          BuildSheetsTree();

          // locate the new added node
          node = FindTreeNode( e.EntitySerialNumber ).Parent;
          // Walks up from the new sheet's parent and expands every ancestor so the added sheet is
          // visible after the rebuild.
          for (;
            node != null;
            node = node.Parent)
          {
            node.Expand();
          }
        }
        // _update is raised around the rebuild so the AfterCheck events it causes do not cascade
        // check states.
        _update = false;
      }

      /// <summary>
      /// Entity edited callback.
      /// </summary>
      /// <param name="a"></param>
      /// <param name="b"></param>
      private void ModelEvents_EntityEdited( object sender, EntityEventArgs e )
      {
        // Only edits to entities already shown in the tree cause a rebuild; the rebuild keeps the
        // expanded and checked nodes.
        var node = FindTreeNode( e.EntitySerialNumber );
      if( node != null )
          BuildSheetsTree();
      }

      /// <summary>
      /// Entity deleted callback.
      /// </summary>
      /// <param name="a"></param>
      /// <param name="b"></param>
      private void ModelEvents_EntityDeleting( object sender, EntityEventArgs e )
      {
        // A deleted entity's node is removed directly without a rebuild, and its child nodes go
        // with it.
        var node = FindTreeNode( e.EntitySerialNumber );
      if( node != null )
          node.Remove();
      }

      /// <summary>
      /// Event handler.
      /// </summary>
      /// <param name="a"></param>
      /// <param name="b"></param>
      private void OptionsGroupbox_Fill_Panel_GroupCollapsing( object sender, CancelableGroupEventArgs e )
      {
        ((CancelEventArgs)e).Cancel = e.Group.Settings.ShowExpansionIndicator !=
                                     Infragistics.Win.DefaultableBoolean.True;
      }

      /// <summary>
      /// Event handler.
      /// </summary>
      /// <param name="a"></param>
      /// <param name="b"></param>
      private void OkButton_Click( object sender, EventArgs e )
      {
        // OnExportRequested runs inside the progress bar, and the dialog closes only if it got
        // past validation and export.
        BrimetoOffice.TheOffice.MainWindow.IProgressBar.RunWithProgressBar(
          new ProgressBarProcessFunction( OnExportRequested ), false );
       if (_exportAppoached )
          CloseCommand();
      }

      /// <summary>
      /// Event handler.
      /// </summary>
      /// <param name="a"></param>
      /// <param name="b"></param>
      private void CancelButton_Click( object sender, EventArgs e )
      {
        // Cancel is ignored while code is changing the controls.
        if (_update)
          return;

        CloseCommand();
      }

      /// <summary>
      /// Event handler.
      /// </summary>
      /// <param name="a"></param>
      /// <param name="b"></param>
      private void SheetsTreeView_BeforeCheck( object sender, TreeViewCancelEventArgs e )
      {
        statusProvider1.SetError( Ok, "" );
      }

      /// <summary>
      /// Event handler.
      /// </summary>
      /// <param name="a"></param>
      /// <param name="b"></param>
      private void SheetsTreeView_AfterLabelEdit( object sender, NodeLabelEditEventArgs e )
      {
        statusProvider1.SetError( Ok, "" );
      }

      /// <summary>
      /// Event handler.
      /// </summary>
      /// <param name="a"></param>
      /// <param name="b"></param>
      private void SheetsTreeView_AfterCheck( object sender, TreeViewEventArgs e )
      {
        // Setting Checked from code raises AfterCheck again, so the flag stops the handler from
        // reacting to its own changes.
        if (_update)
          return;
        _update = true;

        // apply the check state to all children
        if (e.Node.Nodes.Count > 0)
        {
          sheetsTreeView.BeginUpdate();
          // First pushes the new state down to every descendant of the clicked node.
          ChangeTreeViewCheckStatus( e.Node.Nodes, e.Node.Checked );
          sheetsTreeView.EndUpdate();
        }

        // a parent is checked only when all its children are checked
        sheetsTreeView.BeginUpdate();
        // Then fixes each ancestor from its direct children, bottom up: a parent ends checked only
        // if all its children are checked. Unchecking sheet A under a group holding A and B clears
        // the group and every group above it.
        for (var parent = e.Node.Parent; parent != null; parent = parent.Parent)
        {
          parent.Checked = true;
          foreach (TreeNode child in parent.Nodes)
          {
            if (!child.Checked)
            {
              parent.Checked = false;
              break;
            }
          }
        }
        sheetsTreeView.EndUpdate();

        _update = false;
      }

      /// <summary>
      /// Event handler.
      /// </summary>
      /// <param name="a"></param>
      /// <param name="b"></param>
      private void SheetCountField_ValueChanged( object sender, EventArgs e )
      {
        if (_update)
          return;
        _update = true;

        // make sure PPF number is an integer
        if ((int)Math.Round( SheetCountField.Value ) != (int)SheetCountField.Value)
          SheetCountField.Value = (int)Math.Round( SheetCountField.Value );

        _update = false;
      }

      /// <summary>
      /// Event handler.
      /// </summary>
      /// <param name="a"></param>
      /// <param name="b"></param>
      private void FileNameField_TextChanged( object sender, EventArgs e )
      {
        if (_update)
          return;
        // Validates the prefix as it is typed, except while LoadUserEntries fills it in.
        ValidateSheetPrefix();
      }

      private void OutputFolderField_AfterDialogClosedEvent( object sender, DialogResultEventArgs e )
      {
        // The folder is validated both after the browse dialog closes and after the user leaves
        // the text editor.
        ValidateOutputFolder( OutputFolderField.UltraTextEditor.Text );
      }

      private void OutputFolderField_AfterEdit( object sender, EventArgs e )
      {
        ValidateOutputFolder( OutputFolderField.UltraTextEditor.Text );
      }

      /// <summary>
      /// Sets every node in the collection and all of its descendants to the given check state,
      /// depth first.
      /// </summary>
      private void ChangeTreeViewCheckStatus( TreeNodeCollection sheets, bool bCheck )
      {
        foreach (TreeNode item in sheets)
        {
          item.Checked = bCheck;

        if( item.Nodes.Count > 0 )
            ChangeTreeViewCheckStatus( item.Nodes, bCheck );
        }

      }

      /// <summary>
      /// Returns true when the folder is invalid: an empty path or one that does not exist sets an
      /// error on the folder field, and an existing folder clears the error and returns false.
      /// </summary>
      private bool ValidateOutputFolder( string folder )
      {
      if( string.IsNullOrEmpty( folder ) )
        {
          statusProvider1.SetError( OutputFolderField, StrongTypedStringTable.ExportSheetsToDwgDxf_InvalidOutputFolder );
          return true;
        }

        statusProvider1.SetError( OutputFolderField, "" );

      if( System.IO.Directory.Exists( folder ) )
          return false;

        statusProvider1.SetError( OutputFolderField, StrongTypedStringTable.ExportSheetsToDwgDxf_OutputFolderNotExist );
        return true;
      }

      /// <summary>
      /// Returns true when the prefix is invalid, that is when it is empty or contains a character
      /// that Path.GetInvalidFileNameChars forbids, and shows the reason on the field.
      /// </summary>
      private bool ValidateSheetPrefix()
      {
        statusProvider1.SetError( FileNameField, "" );

        if( string.IsNullOrEmpty( FileNameField.Text ) )
        {
          statusProvider1.SetError( FileNameField, StrongTypedStringTable.ExportSheetsToDwgDxf_InvalidPrefix );
          return true;
        }

        if( FileNameField.Text.IndexOfAny( System.IO.Path.GetInvalidFileNameChars() ) >= 0 )
        {
          statusProvider1.SetError( FileNameField, StrongTypedStringTable.ExportSheetsToDwgDxf_PrefixHasInvalidChar );
          return true;
        }

        return false;
      }

      private TreeNode FindTreeNode( uint entityId )
      {
      if( _container == null || sheetsTreeView.Nodes.Count == 0 )
          return null;

        // Node keys are the entity serial numbers given by AddViewToTree, so Find with
        // searchAllChildren true locates an entity at any depth of the tree.
        var nodes = sheetsTreeView.Nodes.Find( entityId.ToString(), true );
      if( nodes == null )
          return null;

        return nodes.FirstOrDefault();
      }

      /// <summary>
      /// Returns true when something is missing and stops at the first problem: no checked node,
      /// then a bad folder, then a bad prefix.
      /// </summary>
      private bool VerifyRequiredInformationIsPresent()
      {
      if( GetCheckedSheetNodes( sheetsTreeView.Nodes ).Count == 0 )
        {
          VceMessageBox.ShowWarning( StrongTypedStringTable.ExportSheetsToDwgDxf_SelectSheet );
          return true;
        }

      if( ValidateOutputFolder( OutputFolderField.UltraTextEditor.Text ) )
          return true;

      if( ValidateSheetPrefix() )
          return true;

        return false;
      }

      /// <summary>
      /// Rebuilds the whole tree from the container and keeps the user's view. The serials of
      /// expanded and checked nodes are collected before the clear and reapplied afterwards, and
      /// only the very first build expands everything.
      /// </summary>
      private void BuildSheetsTree()
      {
      List<uint> checkedEntities = null;
      List<uint> expandedEntities = null;

      if( _container == null )
      {
        _container = PlanSetSheetView.GetPlanSetContainer( _project );

        if (_container == null)
        {
            return;
        }
        }

        sheetsTreeView.SuspendLayout();
        if (sheetsTreeView.Nodes.Count > 0)
        {
          expandedEntities = FindAndRetainExpandedSheetNodes(sheetsTreeView.Nodes);
          checkedEntities = GetCheckedSheetNodes(sheetsTreeView.Nodes);
        }

        sheetsTreeView.Nodes.Clear();
        AddViewToTree(_container, sheetsTreeView.Nodes);

        if (expandedEntities != null)
        {
          ExpandNodes(sheetsTreeView.Nodes, expandedEntities);
          RemarkCheckedNodes(sheetsTreeView.Nodes,
                             checkedEntities);
        }
        else
          sheetsTreeView.ExpandAll();
        sheetsTreeView.ResumeLayout();
      }

      /// <summary>
      /// Failing the checks returns before any graphics are paused, so neither the settings nor
      /// _exportAppoached change.
      /// </summary>
      private void OnExportRequested( IProgressBarControl process )
      {
      if( VerifyRequiredInformationIsPresent() )
          return;

        process.Title = Command.Caption;

        var selectedSheets = GetCheckedSheetNodes( sheetsTreeView.Nodes );

        // Load the object model for all the selected sheets
        var loadedSheets = new List<BasicSheet>();
        foreach (var item in selectedSheets)
        {
          // Checked nodes include group nodes, and only entities that are BasicSheet are kept for
          // export.
          var sheet = _project.Concordance.Lookup(item) as BasicSheet;
          if (sheet != null)
          {
            loadedSheets.Add(sheet);
          }
        }

        // Pause the upper transient graphics

        var transients = WorldViewTransientGraphics.Instance( _project );

        try
        {
          transients.Pause();

          // Groups the sheets into pages of this size: with 30 per page, 65 checked sheets become
          // files of 30, 30 and 5 sheets.
          int sheetCountInPage = (int)SheetCountField.Value;
          var selectedSheetsToExport = new List<SheetPerPage>();
          int nSheet = 0;
          bool hasViewSites = false;

          var views = new List<uint>();
          SheetPerPage sheetPerPage = new SheetPerPage();
          foreach (var item in loadedSheets)
                              {
            sheetPerPage.Add(item);

            foreach (var view in item)
            {
              DynaView dynaView = view as DynaView;

              if (dynaView != null)
              {
                ISnapIn site;
                // For each DynaView on the sheet, the view site of its boundary is looked up; when
                // the site is a boundary collection, its own site is used instead.
                ISnapInHelpers.GetViewSite(_project.Concordance.Lookup(dynaView.Boundary), out site);
                ICollectionOfEntities set = site as ICollectionOfEntities;

                var boundaries = set as DynaviewBoundaryCollection;
                if (boundaries != null)
              {
                  set = boundaries.GetSite() as ICollectionOfEntities;
              }

                if (set != null)
                {
                  var localSet = set as ISnapIn;
                  if (localSet != null)
                  {
                    // A view site already added to the current group is skipped so its members are
                    // not added twice; the list is cleared whenever a group is closed.
                    if (views.Contains(localSet.SerialNumber))
                    {
                      continue;
                    }
                    views.Add(localSet.SerialNumber);
                    hasViewSites = true;
                  }

                  var serials = new List<uint>();
                    
                  foreach (ISnapIn member in set)
                  {
                    serials.Add(member.SerialNumber);
                  }
                  // The site's members are put into the global selection and the selected members
                  // are then added to the page; the selection is cleared in the finally block.
                  GlobalSelection.Items( _project ).Set( serials , true );
                  sheetPerPage.AddRange( GlobalSelection.SelectedMembers( _project ).OfType<ISnapIn>() );
                }
              }
              }

            // When the page reaches sheetCountInPage sheets it is closed and a new one started; a
            // final partial page is added after the loop.
            if (++nSheet >= sheetCountInPage)
            {
              nSheet = 0;
              selectedSheetsToExport.Add(sheetPerPage);
              views.Clear();
              sheetPerPage = new SheetPerPage();
            }
          }
          
          if (!sheetPerPage.Empty)
          {
            selectedSheetsToExport.Add(sheetPerPage);
          }

          // Validate data set
          var exporter = GetExporterBasedOnFileTupe(process);

          var outputFile = FileNameField.Text;
          // A prefix that already ends in the exporter's extension has the extension removed, so
          // the extension is not doubled in the file names.
          if (string.Equals(System.IO.Path.GetExtension(outputFile), exporter.DefaultFileExtension,
                            StringComparison.CurrentCultureIgnoreCase))
          {
            outputFile = outputFile.Replace(exporter.DefaultFileExtension, "");
          }

          int suffix = 1;
          var inputs = new List<ExportInputData>();

          // validate all inputs
          foreach (var item in selectedSheetsToExport)
          {
            int sheetInc = 1;
            // Files are numbered from 1, for example Sheet1, Sheet2; if Sheet1.dwg already exists,
            // Sheet1_1.dwg, Sheet1_2.dwg and so on are tried until one is free.
            string fileName = outputFile + suffix++;
            string fullFileName = System.IO.Path.Combine(OutputFolderField.UltraTextEditor.Text, fileName + exporter.DefaultFileExtension );

            // if the file exists, generate new file name
            while (System.IO.File.Exists(fullFileName))
            {
              fullFileName = System.IO.Path.Combine(OutputFolderField.UltraTextEditor.Text,
                                          fileName + string.Format("_{0}",
                                                                   sheetInc++) + exporter.DefaultFileExtension );
            }
            var inputData = new ExportInputData(item, fullFileName);

            IDictionary validationErrors;
            string errorMessage;
            // Every group is validated before anything is written. The first failure shows the
            // "ExportInput" error on the tree or the "Export" error in a message box and returns,
            // so no file is exported and the dialog stays open.
            if (exporter.ValidateData(_project,
                inputData,
                out validationErrors,
                out errorMessage) != ValidationResult.Success)
            {
              if (validationErrors.Contains( "ExportInput" ))
              {
                statusProvider1.SetError( sheetsTreeView, validationErrors[ "ExportInput" ].ToString() );
              }
              else
              {
                if (validationErrors.Contains( "Export" ))
                {
                  VceMessageBox.ShowError( BrimetoOffice.TheOffice.MainWindow.Form, validationErrors[ "Export" ].ToString() );
                }
              }
              return;
            }

            inputs.Add(inputData);
          }

          if (hasViewSites)
          {
            // When any view site was collected, 2D linework export is turned off in the shared
            // exporter settings for all files.
            var acadSettings = exporter.Settings as ACadExportSettings;
          if (acadSettings != null)
              acadSettings.Export2DLinework = false;
        }

        // Run export (this is run sync, so the process won't go on till done)
        foreach (var item in inputs)
        {
            // The groups are exported one after another with the same exporter, each to the file
            // name chosen for it above.
            exporter.Export(_project, item, item.FileName);
        }
      }
        finally
      {
          // Finally unpause transients
          transients.Unpause();
          // Unselect sheets
          GlobalSelection.Clear();
        }

      // Store the user settings for future use
      var trans = _project.TransactionManager;
        // The saved settings are written between a begin mark and an end mark of one process-level
        // transaction named after the command.
        trans.AddBeginMark(CommandGranularity.Process, Command.Caption);

        using (var tc = new TransactMethodCall((ITransactionCollector)trans))
        {
            RememberUserEntries();
            tc.Commit();
        }

        trans.AddEndMark(CommandGranularity.Process);
        _exportAppoached = true;
      }

      
      /// <summary>
      /// Chooses DXF unless the DWG radio is checked, applies the project's default settings and
      /// forwards the exporter's progress reports to the progress bar.
      /// </summary>
      private ACadExporter GetExporterBasedOnFileTupe( IProgressBarControl progressBar )
      {
        ACadExporter exporter;
      if (!DwgRadio.Checked)
        {
          exporter = new DxfExporter();
          var settings1 = exporter.Settings;

        if (settings1 != null)
            settings1.SetDefaultValues(_project);
          var dxfSettings = exporter.Settings as DxfExportSettings;
      if (dxfSettings != null)
          {
            // DXF versions AutoCAD 2013, 2010 and 2007 are set to AutoCAD 2004; other versions are
            // kept.
            if( ( dxfSettings.Version == DxfVersions.AutoCAD2013 )
          || ( dxfSettings.Version == DxfVersions.AutoCAD2010 )
          || ( dxfSettings.Version == DxfVersions.AutoCAD2007 ) )
            {
              dxfSettings.Version = DxfVersions.AutoCAD2004;
            }
          }
        }
        else
        {
          exporter = new DwgExporter();
          var settings1 = exporter.Settings;

        if (settings1 != null)
            settings1.SetDefaultValues(_project);
          var dwgSettings = exporter.Settings as DwgExportSettings;
      if (dwgSettings != null)
          {
            // DWG versions AutoCAD 2010 and 2007 are set to AutoCAD 2004; other versions are kept.
            if (dwgSettings.Version==DwgVersions.AutoCAD2010)
            {
              dwgSettings.Version = DwgVersions.AutoCAD2004;
            }
            else if (dwgSettings.Version == DwgVersions.AutoCAD2007)
            {
              dwgSettings.Version = DwgVersions.AutoCAD2004;
            }
          }
        }

        exporter.Progress += (a, b) =>
        {
          progressBar.Description = b.ProgressDescription;
          progressBar.SetProgress(b.ProgressPercentage);
        };

        return exporter;
      }

      /// <summary>
      /// Adds the container's children that have a sort order, ordered by SortRank and then by
      /// natural name order, and recurses into each one. A BasicSheet is never expanded, so sheets
      /// are always leaf nodes.
      /// </summary>
      private void AddViewToTree( ISnapIn snapIn, TreeNodeCollection tree )
      {
        var boundaries = snapIn as ICollectionOfEntities;

      if( boundaries == null || snapIn is BasicSheet )
          return;

        var subNodes = new List<ISheetSortOrder>();
      foreach (ISnapIn item in boundaries)
        {
          var subNode = item as ISheetSortOrder;

          if (subNode != null)
            subNodes.Add(subNode);
        }

      foreach (var item in ( from x in subNodes orderby x.SortRank, new NaturalSortText( x.Name ) select x ))
        {
          // The key is the serial number as text, which FindTreeNode searches by, and the Tag
          // holds the same serial as a uint, which the check and expand helpers read.
          var node = tree.Add(( (ISnapIn)item ).SerialNumber.ToString(), item.Name);
          AddViewToTree( (ISnapIn)item, node.Nodes );

          node.Tag = ( (ISnapIn)item ).SerialNumber;
        }
      }

      /// <summary>
      /// Collects checked serials in depth-first tree order. A node without a uint Tag is skipped
      /// together with its whole subtree, and checked group nodes are included as well as their
      /// sheets.
      /// </summary>
      private List<uint> GetCheckedSheetNodes( TreeNodeCollection sheets )
      {
        var serial = new List<uint>();

      foreach (var node in sheets.Cast<TreeNode>())
        {
          if (!(node.Tag is uint))
            continue;

          if (node.Checked)
            serial.Add((uint)node.Tag);

          serial.AddRange( GetCheckedSheetNodes( node.Nodes ) );
        }

        return serial;
      }

      /// <summary>
      /// Rechecks exactly the nodes whose serials were checked before the rebuild; nodes that are
      /// new or were unchecked stay unchecked.
      /// </summary>
      private void RemarkCheckedNodes( TreeNodeCollection sheets, IReadOnlyCollection<uint> entities )
      {
        foreach (TreeNode node in sheets)
        {
          if (!(node.Tag is uint))
            continue;

          var entityId = (uint)node.Tag;
          var isSelected = entities.Contains(entityId);
          node.Checked = isSelected;

          RemarkCheckedNodes( node.Nodes, entities );
        }
      }

      /// <summary>
      /// Descends only into expanded nodes, since the state of nodes under a collapsed parent is
      /// not needed by ExpandNodes.
      /// </summary>
      private List<uint> FindAndRetainExpandedSheetNodes( TreeNodeCollection sheets )
      {
        var expanded = new List<uint>();

        foreach (TreeNode node in sheets)
        {
          if (!node.IsExpanded)
            continue;

          var serial = node.Tag;
          if (!(serial is uint))
            continue;

          expanded.Add((uint)serial);
          expanded.AddRange(FindAndRetainExpandedSheetNodes(node.Nodes));
        }

        return expanded;
      }

      /// <summary>
      /// Expands nodes found in the list and collapses the rest without descending into them,
      /// mirroring FindAndRetainExpandedSheetNodes.
      /// </summary>
      private void ExpandNodes( TreeNodeCollection sheets, IReadOnlyCollection<uint> expanded )
      {
        foreach (TreeNode node in sheets)
        {
          if (!(node.Tag is uint))
            continue;

          var serial = (uint)node.Tag;
          if (!expanded.Contains(serial))
          {
            node.Collapse();
            continue;
          }

          node.Expand();

          ExpandNodes(node.Nodes, expanded);
        }
      }
      #endregion Private Methods

      /// <summary>
      /// One output file's content: the sheets of the group and the members of their view sites,
      /// passed to the exporter as an entity collection; Contains does a linear search by serial
      /// number.
      /// </summary>
      private class SheetPerPage : List<ISnapIn>, ICollectionOfEntities
      {
        public bool Empty
        {
          get { return Count == 0; }
        }

        public Boolean Contains( uint a )
        {
          return this.Any(x => x.SerialNumber == a);
        }
      }
   }
}
