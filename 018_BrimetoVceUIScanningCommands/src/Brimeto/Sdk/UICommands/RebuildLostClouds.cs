/*
 * Provides a hidden UI command that runs RestoreClouds.RestoreCloudsFromDatabase on the current
 * assumed project inside a workflow-level transaction. The constructor builds two helpers, and
 * nearly every member forwards to one of them. Display properties and the CaptionChanged and
 * ImageNameChanged events go to a UiCommandBaseImplementation. CanExecute and CanExecuteChanged go
 * to a ProjectNotNullCanExecuteImplementation bound to the assumed-project observable.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Input;
using Brimeto.Sdk.UI;
using Brimeto.Vce.Core;
using Brimeto.Vce.Interfaces;
using Brimeto.Vce.Interfaces.Client;
using Brimeto.Vce.Interfaces.Core;
using Brimeto.Vce.License;
using Brimeto.Vce.Scanning.Restoration;

namespace Brimeto.Sdk.UICommands
{
  [Guid("D1525AA2-C68C-4E74-BAAA-94CB2AEFEB2E")]
  [UiCommand]
  public class RebuildLostClouds : IUiCommand, ILicensedCommand
  {
    private readonly IClientSupport _clientSupport;
    private readonly IHandleCanExecuteForICommands _canExecuteImplementation;
    private readonly UiCommandBaseImplementation _uiCommandBaseImplementation;
    private readonly Feature[] _licenseCode;

    public string Key => this._uiCommandBaseImplementation.Key;

    public string Caption
    {
      get => this._uiCommandBaseImplementation.Caption;
      set => this._uiCommandBaseImplementation.Caption = value;
    }

    public string Category
    {
      get => this._uiCommandBaseImplementation.Category;
      set => this._uiCommandBaseImplementation.Category = value;
    }

    public string CommandName
    {
      get => this._uiCommandBaseImplementation.CommandName;
      set => this._uiCommandBaseImplementation.CommandName = value;
    }

    public bool Hidden
    {
      get => this._uiCommandBaseImplementation.Hidden;
      set => this._uiCommandBaseImplementation.Hidden = value;
    }

    public string HelpTopic => this._uiCommandBaseImplementation.HelpTopic;

    public ICommandTool[] InternalTools
    {
      get => this._uiCommandBaseImplementation.InternalTools;
      set => this._uiCommandBaseImplementation.InternalTools = value;
    }

    public string ImageName => this._uiCommandBaseImplementation.ImageName;

    public string ShortCaption => this._uiCommandBaseImplementation.ShortCaption;

    public string ToolTipTitle => this._uiCommandBaseImplementation.ToolTipTitle;

    public string ToolTipText => this._uiCommandBaseImplementation.ToolTipText;

    public string DescriptionOnMenu => this._uiCommandBaseImplementation.DescriptionOnMenu;

    /// <summary>
    /// Returns an empty string, and the constructor assigns it to ImageName, so the command has no
    /// image.
    /// </summary>
    private static string Description
    {
      get => string.Empty;
    }

    public event EventHandler CaptionChanged
    {
      add => this._uiCommandBaseImplementation.CaptionChanged += value;
      remove => this._uiCommandBaseImplementation.CaptionChanged -= value;
    }

    public Feature[] LicenseCodes => this._licenseCode;

    public event EventHandler ImageNameChanged
    {
      add => this._uiCommandBaseImplementation.ImageNameChanged += value;
      remove => this._uiCommandBaseImplementation.ImageNameChanged -= value;
    }

    public event EventHandler CanExecuteChanged
    {
      add => this._canExecuteImplementation.CanExecuteChanged += value;
      remove => this._canExecuteImplementation.CanExecuteChanged -= value;
    }

    public RebuildLostClouds(IClientSupport clientSupport)
    {
      this._clientSupport = clientSupport;
      // Gets this command and the observable of the assumed project, so both CanExecute and
      // CanExecuteChanged come from this helper rather than from the class itself.
      this._canExecuteImplementation = (IHandleCanExecuteForICommands) new ProjectNotNullCanExecuteImplementation((ICommand) this, clientSupport.InputSettings.AssumedProjectObservable);
      // Every text field is empty and Hidden is true, so ShortCaption, which Execute uses as the
      // begin-mark label, is an empty string.
      this._uiCommandBaseImplementation = new UiCommandBaseImplementation(nameof (RebuildLostClouds))
      {
        ImageName = Description,
        Caption = string.Empty,
        Category = ToolCategoryStrings.Hidden,
        CommandName = "RebuildLostClouds",
        ShortCaption = string.Empty,
        Hidden = true,
        HelpTopic = string.Empty,
        ToolTipTitle = string.Empty,
        ToolTipText = string.Empty
      };
    }

    public bool CanExecute(object parameter) => this._canExecuteImplementation.CanExecute(parameter);

    public void Execute(object parameter)
    {
      // AssumedProject is dereferenced here without a null check, so a missing project throws
      // before any mark is added.
      ITransactionControl transactionManager = this._clientSupport.InputSettings.AssumedProject.TransactionManager;
      // The begin mark and the end mark below bracket the work at Workflow granularity. There is
      // no try/finally, so the end mark is added only when the using block completes normally.
      transactionManager.AddBeginMark(CommandGranularity.Workflow, this.ShortCaption);
      // If RestoreCloudsFromDatabase throws, the transaction is disposed without reaching Commit,
      // and the end mark is skipped.
      using (TransactMethodCall transaction = new TransactMethodCall(transactionManager as ITransactionCollector))
      {
        RestoreClouds.RestoreCloudsFromDatabase(this._clientSupport?.InputSettings.AssumedProject);
        transaction.Commit();
      }
      transactionManager.AddEndMark(CommandGranularity.Workflow);
    }

    /// <summary>
    /// Always reports a valid license, whatever LicenseCodes holds.
    /// </summary>
    public bool IsLicenseValid() => true;
  }
}
