/*
 * A hidden command that readies a project for mobile mapping import. When run, it subscribes to
 * the importer's pre-import warnings, to project unloading and to the after-import event, and
 * makes sure a named view filter exists. When that filter is first created, it is given per-type
 * visibility and a point display style, made the project's default and applied to the active view.
 * Finally another command, created by key, is executed with false. After an import into a project
 * that is not new, the project is recalculated and saved once a particular command next completes.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;
using Infragistics.Win.UltraWinToolbars;
using Brimeto.Vce.Core.Components;
using Brimeto.Vce.Interfaces.Client;
using Brimeto.Vce.Interfaces.SnapIn;
using Brimeto.Vce.MobileMapping;
using Brimeto.Vce.UI;
using Brimeto.Vce.UI.BaseCommands;
using Brimeto.Vce.UI.Controls;
using Brimeto.Vce.UI.Interfaces;
using Brimeto.Vce.UI.UIManager;
using Brimeto.Sdk.UI;
using Brimeto.Sdk.UserInterfaces;
using Brimeto.Vce.Coordinates;

namespace Brimeto.Vce.UI.MobileMappingCommands.Mx7Commands
{
  [Brimeto.Vce.UI.UIManager.Command]
  [Guid("F7ED8DDE-6C32-47F1-AB10-BEB97F822D35")]
  public class MobileMappingPreImportCmd : CommandBase
  {
    /// <summary>
    /// Caption and CommandName both build their resource keys by appending a suffix to this value.
    /// </summary>
    public override string Key
    {
      get => d.l("", 61850);
    }

    /// <summary>
    /// Does nothing when the core project already has a file name. Otherwise it shows a message
    /// with only an OK button and then runs Save As.
    /// </summary>
    public static void SuggestToSaveProjectIfNotSaved()
    {
      int projectHasFile;
      if (!string.IsNullOrEmpty(BrimetoOffice.TheOffice.CurrentProject.VceCoreProject.FileName))
        projectHasFile = 1;
      else
        projectHasFile = 0;
      if (projectHasFile != 0)
        return;
      string message = StringTable.ResourceManager.GetString(d.l("", 57975));
      string caption = StringTable.ResourceManager.GetString(d.l("", 58216));
      VceMessageBox.Show(message, caption, MessageBoxButtons.OK);
      new FileSaveAs().Execute();
    }

    public override string Caption
    {
      get => AssemblyContext.GetResourceString(this.Key + d.l("", 58707));
    }

    public override string Category => ToolCategoryStrings.Hidden;

    public override string CommandName
    {
      get => AssemblyContext.GetResourceString(this.Key + d.l("", 59974));
    }

    /// <summary>
    /// Together with the Hidden category, this keeps the command off visible toolbars.
    /// </summary>
    public override bool Hidden => true;

    public override IRasterBitmap ImageSmall => null;

    private void Setup()
    {
      // The unload handler is removed before it is added, so repeated Execute calls leave a single
      // subscription to it. The import handlers are added on every call.
      Importer.WarningsBeforeImportEvent += new CancelEventHandler(this.Importer_WarningsBeforeImport);
      UIEvents.BeforeUIProjectUnloaded -= new UIEventHandler(this.TheOffice_BeforeUIProjectUnloaded);
      UIEvents.BeforeUIProjectUnloaded += new UIEventHandler(this.TheOffice_BeforeUIProjectUnloaded);
      UIEvents.UIAfterImportFiles += new UIAfterImportFilesHandler(this.TheOfficeEvents_UIAfterImportFiles);
    }

    private void TheOfficeEvents_UIAfterImportFiles(object sender, UIAfterImportFilesArgs e)
    {
      // New projects are neither recalculated nor auto-saved after an import.
      if (BrimetoOffice.TheOffice.CurrentProject.IsNew)
        return;
      BrimetoOffice.TheOffice.CurrentProject.VceCoreProject.Calculate(true);
      // The save waits for a later command rather than happening here. The hook stays attached
      // until the matching command finishes.
      BrimetoOffice.TheOffice.CommandProcessor.AfterCommand += new CommandUiEventHandler(this.CommandProcessor_AfterCommand);
    }

    private void CommandProcessor_AfterCommand(IUiCommand command)
    {
      // Lowercasing the name makes the match ignore the case of the command's name. Any other
      // command leaves the hook in place.
      if ((!(((IUiCommandBase) command).CommandName.ToLower() == d.l("", 63322)) ? 1 : 0) != 0)
        return;
      // Unhooking before saving makes each subscription save the project only once.
      BrimetoOffice.TheOffice.CommandProcessor.AfterCommand -= new CommandUiEventHandler(this.CommandProcessor_AfterCommand);
      BrimetoOffice.TheOffice.CurrentProject.Save();
    }

    private void TheOffice_BeforeUIProjectUnloaded(object sender, UIEventArgs e)
    {
      // Detaches from the importer and from unloading, so handlers are not left on a project that
      // is going away.
      Importer.WarningsBeforeImportEvent -= new CancelEventHandler(this.Importer_WarningsBeforeImport);
      UIEvents.BeforeUIProjectUnloaded -= new UIEventHandler(this.TheOffice_BeforeUIProjectUnloaded);
    }

    private void Importer_WarningsBeforeImport(object sender, CancelEventArgs e)
    {
      // Events from senders that are not an Importer are ignored.
      Importer importer = sender as Importer;
      if ((object) importer == null)
        return;
      string message = string.Empty;
      string caption;
      // Any warning value other than these two leaves e.Cancel as it was.
      switch (importer.mobileMappingImportWarnings)
      {
        case MobileMappingImportWarningsEnum.CorruptedClips:
          message = ImportExportHelper.GetProjectDrive(BrimetoOffice.TheOffice.CurrentProject.VceCoreProject);
          message = string.Format(StringTable.ResourceManager.GetString(d.l("", 58358)), message);
          caption = StringTable.ResourceManager.GetString(d.l("", 62041));
          VceMessageBox.ShowError(message, caption);
          // A corrupted-clips warning cancels the import. The importer's ImportResetEvent is then
          // signalled, so anything waiting on it can continue.
          e.Cancel = true;
          importer.ImportResetEvent.Set();
          break;
        case MobileMappingImportWarningsEnum.WrongMemory:
          message = d.l("", 58460);
          caption = StrongTable.PreImportCommand_ErrCurruptedClips;
          VceMessageBox.ShowError(caption, message);
          // A wrong-memory warning only shows an error and lets the import go on.
          e.Cancel = false;
          break;
      }
    }

    public override void Execute(params object[] Parameters)
    {
      this.Setup();
      Project vceCoreProject = BrimetoOffice.TheOffice.CurrentProject.VceCoreProject;
      ViewFilterCollection collection = (ViewFilterCollection) vceCoreProject.GetMemberContainer(MandatoryContainers.ViewFilters);
      string mobMapFilterName = StringTable.ResourceManager.GetString(d.l("", 61409));
      // The filter is found by a name taken from the string table, so its lookup follows that
      // resource text.
      ViewFilter viewFilter1 = collection.OfType<ViewFilter>().FirstOrDefault<ViewFilter>(filter => filter.Name == mobMapFilterName);
      // Only a newly created filter is configured and made the default. An existing filter with
      // this name keeps its settings, and the default filter is not changed.
      if (viewFilter1 == null)
      {
        viewFilter1 = (ViewFilter) ((EntityContainerBase) collection).Add(typeof (ViewFilter));
        viewFilter1.Name = mobMapFilterName;
        // Every imitation entity type in the looked-up collection gets an override, created if
        // missing. Only the listed kinds are made visible: points, linear, block and text,
        // referenced images, plan views and photogrammetry. All other kinds are hidden.
        foreach (ImitationEntityType imitationEntityType in (EntityContainerBase) (ImitationEntityTypeCollection) vceCoreProject.Concordance.Lookup(39U))
        {
          ITypeBasedRendering filterBase = viewFilter1.ImitationTypeOverrides[imitationEntityType.SerialNumber];
          if (filterBase == null)
          {
            viewFilter1.ImitationTypeOverrides.Add(imitationEntityType.SerialNumber);
            filterBase = viewFilter1.ImitationTypeOverrides[imitationEntityType.SerialNumber];
          }
          if (imitationEntityType.TypeHandle == Brimeto.Vce.Data.RawData.ImitationTypeAdministrator.ReferencedImagePlanView || imitationEntityType.TypeHandle == Brimeto.Vce.Coordinates.ImitationTypeAdministrator.PointTypeHandle || imitationEntityType.TypeHandle == Brimeto.Vce.Data.RawData.ImitationTypeAdministrator.ReferencedImageHandle || imitationEntityType.TypeHandle == Brimeto.Vce.ForeignCad.ImitationTypeAdministrator.LinearTypeHandle || imitationEntityType.TypeHandle == Brimeto.Vce.ForeignCad.ImitationTypeAdministrator.BlockTypeHandle || imitationEntityType.TypeHandle == Brimeto.Vce.ForeignCad.ImitationTypeAdministrator.TextTypeHandle || imitationEntityType.TypeHandle == Brimeto.Vce.Data.RawData.ImitationTypeAdministrator.PhotogrammetryHandle)
            filterBase.Visible = true;
          else
            filterBase.Visible = false;
        }
        // If the filter has no display styles, a point style is added and configured. Otherwise
        // the first point style found gets the same settings.
        if (((ICollection) viewFilter1.DisplayStyles).Count == 0)
        {
          ISnapIn displayStyle = viewFilter1.DisplayStyles.Add(typeof (PointDisplayStyle).GUID);
          // These settings turn the style on, show the dynamic Z value and static point numbers,
          // and hide dynamic XY, coordinate labels, the dynamic symbol and point descriptions.
          PointDisplayStyle.Settings settings = new PointDisplayStyle.Settings(styleOn: true, dynamicXYDisplayed: false, dynamicZDisplayed: true, dynamicCoordinateLabelsDisplayed: false, dynamicPointSymbol: false, staticPointNumberDisplayed: true, staticPointDescriptionDisplayed: false);
          ((PointDisplayStyle) viewFilter1.DisplayStyles[((IUnique) displayStyle).SerialNumber]).Style = settings;
        }
        else
        {
          PointDisplayStyle pointDisplayStyle = ((IEnumerable) viewFilter1.DisplayStyles).OfType<PointDisplayStyle>().First<PointDisplayStyle>();
          if (pointDisplayStyle != null)
          {
            PointDisplayStyle.Settings settings = new PointDisplayStyle.Settings(styleOn: true, dynamicXYDisplayed: false, dynamicZDisplayed: true, dynamicCoordinateLabelsDisplayed: false, dynamicPointSymbol: false, staticPointNumberDisplayed: true, staticPointDescriptionDisplayed: false);
            pointDisplayStyle.Style = settings;
          }
        }
        // The serial is read after the default is set, so it refers to the new filter. It is
        // passed only to an active view that implements IUseViewFilter.
        collection.DefaultViewFilter = (IViewFilter) viewFilter1;
        var form = BrimetoOffice.TheOffice.MainWindow.AppViewManager.ActiveView;
        uint viewFilter = collection.DefaultViewFilterSerial;
        if (form != null && form is IUseViewFilter)
          ((IUseViewFilter) form).ViewFilter = viewFilter;
      }
      ((System.Windows.Input.ICommand) BrimetoOffice.TheOffice.CommandProcessor.CreateCommand(d.l("", 57953))).Execute(false);
    }

    /// <summary>
    /// Left empty, so the tool's state is never changed for the current project.
    /// </summary>
    public override void UpdateTool(ToolBase Tool, UIProject CurrentProject)
    {
    }
  }
}
