/*
 * Defines a UI command that unlinks the selected tunnel convergence monitoring points from the
 * station objects they hang under. Caption, image, tooltip and visibility data live in one
 * UiCommandBaseImplementation that the properties forward to. Availability is delegated to a
 * helper watching the assumed project, and the command is licensed under the Monitoring feature.
 * Execute brackets the work in undo marks and a transacted call. Inside, it groups the selected
 * points by their first parent's serial number and makes one unlink call per parent.
 */
using System;
using System.Linq;
using System.Runtime.InteropServices;
using Brimeto.Sdk.UI;
using Brimeto.Vce.Core;
using Brimeto.Vce.Data.Monitoring.Interfaces;
using Brimeto.Vce.Interfaces.Client;
using Brimeto.Vce.Interfaces.Monitoring.MonitoringObject;
using Brimeto.Vce.License;
using Brimeto.Vce.Monitoring;
using Brimeto.Vce.Services.Monitoring.Interfaces;
using Brimeto.Vce.ViewModel.Services;

namespace Brimeto.Vce.ViewModel.UiCommands
{
  [UiCommand]
  [Guid("B2DBBF01-F975-43F7-964A-C2CE2A6CEC66")]
  public class UnlinkConvergencePointFromStationCmd : IUiCommand, ILicensedCommand
  {
    private readonly IClientSupport _clientSupport;
    /// <summary>
    /// Owns both CanExecute and CanExecuteChanged, so the command raises no availability events of
    /// its own.
    /// </summary>
    private readonly IHandleCanExecuteForICommands _handleCanExecuteForIComm;
    /// <summary>
    /// Sole store of the command's display metadata; the caption, image and tooltip properties read
    /// and write through to it.
    /// </summary>
    private readonly UiCommandBaseImplementation _uiCommandBase;
    private readonly IMonitoringService _monitoringService;
    private readonly IMonitoringProjectService _monitoringProjectService;

    private static string ImgaeNameForUiCommand
    {
      get { return ResourceStrings.unlinkUnlinkPoints; }
    }
    public string Key
    {
      get { return _uiCommandBase.Key; }
    }
    public event EventHandler CaptionChanged
    {
      add { _uiCommandBase.CaptionChanged += value; }
      remove { _uiCommandBase.CaptionChanged -= value; }
    }
    public string Caption
    {
      get { return _uiCommandBase.Caption; }
      set { _uiCommandBase.Caption = value; }
    }
    public string Category
    {
      get { return _uiCommandBase.Category; }
      set { _uiCommandBase.Category = value; }
    }
    public string CommandName
    {
      get { return _uiCommandBase.CommandName; }
      set { _uiCommandBase.CommandName = value; }
    }

    public bool Hidden
    {
      get { return _uiCommandBase.Hidden; }
      set { _uiCommandBase.Hidden = value; }
    }
    public string HelpTopic
    {
      get { return _uiCommandBase.HelpTopic; }
    }
    public ICommandTool[] InternalTools
    {
      get { return _uiCommandBase.InternalTools; }
      set { _uiCommandBase.InternalTools = value; }
    }
    public string ImageName
    {
      get { return _uiCommandBase.ImageName; }
    }
    public event EventHandler ImageNameChanged
    {
      add { _uiCommandBase.ImageNameChanged += value; }
      remove { _uiCommandBase.ImageNameChanged -= value; }
    }
    public string ShortCaption
    {
      get { return _uiCommandBase.ShortCaption; }
    }
    public string ToolTipTitle
    {
      get { return _uiCommandBase.ToolTipTitle; }
    }
    public string ToolTipText
    {
      get { return _uiCommandBase.ToolTipText; }
    }
    public string DescriptionOnMenu
    {
      get { return _uiCommandBase.DescriptionOnMenu; }
    }

    public event EventHandler CanExecuteChanged
    {
      add { _handleCanExecuteForIComm.CanExecuteChanged += value; }
      remove { _handleCanExecuteForIComm.CanExecuteChanged -= value; }
    }

    /// <summary>
    /// Execution is licensed only when the Monitoring feature is available, as checked by
    /// IsLicenseValid.
    /// </summary>
    readonly Feature[] _licenseCodesProject = { Feature.Monitoring }; 

    public Feature[] LicenseCodes
    {
      get { return _licenseCodesProject; }
    }
    
    public UnlinkConvergencePointFromStationCmd(IClientSupport clientSupport, IMonitoringProjectService monitoringProjectService, IMonitoringService monitoringService)
    {
      _clientSupport = clientSupport;

      // The key is a fresh GUID string, so every constructed instance gets a different Key.
      _uiCommandBase = new UiCommandBaseImplementation(Guid.NewGuid().ToString())
      {
        ImageName = ImgaeNameForUiCommand,
        Caption = StronglyTypedStringTable.UnlinkConvergencePointFromStationCmd_Caption,
        Category = ToolCategoryStrings.Hidden,
        CommandName = StronglyTypedStringTable.UnlinkConvergencePointFromStationCmd_Name,
        ShortCaption = StronglyTypedStringTable.UnlinkConvergencePointFromStationCmd_Caption,
        Hidden = false,
        HelpTopic = HelpIds.ModuleRoot,
        ToolTipTitle = StronglyTypedStringTable.UnlinkConvergencePointFromStationCmd_ToolTip_Title,
        ToolTipText = StronglyTypedStringTable.UnlinkConvergencePointFromStationCmd_ToolTip_Text

      };
      // Built over the assumed-project observable, so availability is re-evaluated when the
      // assumed project changes.
      _handleCanExecuteForIComm = new ProjectNotNullCanExecuteImplementation(this, _clientSupport.InputSettings.AssumedProjectObservable);

     this._monitoringService = monitoringService;
     this._monitoringProjectService = monitoringProjectService;
     }

    public bool CanExecute(object parameter)
    {
      return _handleCanExecuteForIComm.CanExecute(parameter);
    }

    public void Execute(object parameter)
    {
      // With no assumed project, reading TransactionManager on the next line throws
      // NullReferenceException.
      var project = _clientSupport.InputSettings.AssumedProject;
      var transactionControl = project.TransactionManager;
      // Together with the end mark, this groups every change below into one global-granularity
      // step labelled with the short caption.
      transactionControl.AddBeginMark(CommandGranularity.GlobalGranularity, ShortCaption);
      // OfType drops every selected member that is not a convergence point. An empty result still
      // opens and commits a transaction with no unlink calls.
      var groupedBySetup = _clientSupport.GlobalSelection.SelectedMembers.OfType<Interfaces.Monitoring.MonitoringPoint.ITunnelConvergenceMonitoringPointBase>();

      // Commit is reached only if every unlink call succeeds; an exception skips it and leaves
      // disposal of the call to the using block.
      using (var executeSprCall = new TransactMethodCall(transactionControl as Interfaces.Core.ITransactionCollector))
      {
        var monitoringProject = _monitoringProjectService.FindMonitoringProject(project);

        // Example: points A and B under a parent with serial 10 and C under serial 20 yield two
        // calls, (10, [A, B]) and (20, [C]). A point with no parent objects makes First throw
        // InvalidOperationException.
        foreach (var convergencePointGroup in groupedBySetup.GroupBy(s => s.ParentObjects.First().SerialNumber))
        {
          _monitoringService.UnlinkMonitoringPointsFromObject(convergencePointGroup.Key, convergencePointGroup.Select(s => s.SerialNumber), monitoringProject);
        }

        executeSprCall.Commit();
      }

      // Skipped when an exception escapes the transacted block, so the begin mark then stays
      // unmatched.
      transactionControl.AddEndMark(CommandGranularity.GlobalGranularity);
    }

    /// <summary>
    /// Delegates to the IsLicenseValidExt extension, which is given this command and its
    /// LicenseCodes.
    /// </summary>
    public bool IsLicenseValid()
    {
      return this.IsLicenseValidExt();
    }
  }
}
