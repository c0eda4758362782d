/*
 * Hosts a serialized-config editor bound to the SdeConfig singleton and fills it with rows through
 * a SetControls callback passed at construction. The Ok and Cancel buttons both end in
 * CloseCommand, which runs the editor's OnCloseCommand hook before the base close logic.
 * InitializeComponent wires the buttons and resources before the editor is created and added.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Brimeto.Sdk.Core.SerializedConfig;
using Brimeto.Vce.Scanning.SDEIntegration.Rendering.Engine;
using Brimeto.Vce.UI.BaseCommands;
using Brimeto.Vce.UI.Interfaces;
using Brimeto.Vce.UI.Wpf.UserControls;

namespace Brimeto.Vce.UI.ScanningCommands;

public class SdeConfigCmdUI : CommandUI
{
  private readonly UcSerializedConfig _ucSerializedConfig;

  public SdeConfigCmdUI(ICommand command)
    : base(command)
  {
    // Runs first so the button handlers, accept/cancel mapping and resources are set before the
    // editor joins the Controls collection.
    this.InitializeComponent();
    // SetControls is handed over as a delegate and not called here; the editor decides when to
    // build its rows. Dock Fill makes it take the space left by the other docked controls.
    this._ucSerializedConfig = new UcSerializedConfig((SerializedConfigBase) SdeConfig.Instance, new Action(this.SetControls))
    {
      Dock = DockStyle.Fill
    };
    this.Controls.Add((Control) this._ucSerializedConfig);
  }

  /// <summary>
  /// Rows appear in call order: an engine group, a separator, then a telemetry group, each opened
  /// by a header.
  /// </summary>
  private void SetControls()
  {
    this._ucSerializedConfig.AddHeader(Strings.Engine_Config_cUlxNH);
    this._ucSerializedConfig.AddConfigValue(SdeConfig.Instance.EngineEnabled, Strings.EngineEnabled_cUlxNH);
    this._ucSerializedConfig.AddConfigValue(SdeConfig.Instance.EnginePauseSde, Strings.EnginePauseSde_cUlxNH);
    this._ucSerializedConfig.AddConfigValue(SdeConfig.Instance.EnginePauseHoops, Strings.EnginePauseHoops_cUlxNH);
    this._ucSerializedConfig.AddConfigValue(SdeConfig.Instance.EngineVideoMemorySize, Strings.EngineVideoMemorySize_cUlxNH);
    this._ucSerializedConfig.AddConfigValue(SdeConfig.Instance.EngineRenderCacheSize, Strings.EngineRenderCacheSize_cUlxNH);
    this._ucSerializedConfig.AddConfigValue(SdeConfig.Instance.EngineCloudCacheSize, Strings.EngineCloudCacheSize_cUlxNH);
    this._ucSerializedConfig.AddConfigValue(SdeConfig.Instance.EngineFrameTimeoutMotion, Strings.EngineFrameTimeoutMotion_cUlxNH);
    this._ucSerializedConfig.AddConfigValue(SdeConfig.Instance.EngineFrameTimeoutIdle, Strings.EngineFrameTimeoutIdle_cUlxNH);
    this._ucSerializedConfig.AddConfigValue(SdeConfig.Instance.EngineRenderDelayBetweenFrames, Strings.EngineRenderDelayBetweenFrames_cUlxNH);
    this._ucSerializedConfig.AddConfigValue(SdeConfig.Instance.EngineFillerCheckPeriod, Strings.EngineFillerCheckPeriod_cUlxNH);
    this._ucSerializedConfig.AddConfigValue(SdeConfig.Instance.EngineFillerPostPeriod, Strings.EngineFillerPostPeriod_cUlxNH);
    // The lower and upper velocity-range settings share one row and one label.
    this._ucSerializedConfig.AddConfigValue(SdeConfig.Instance.EngineVelocityRangeLower, SdeConfig.Instance.EngineVelocityRangeUpper, Strings.EngineVelocityRangeLowerUpper_cUlxNH);
    this._ucSerializedConfig.AddConfigValue(SdeConfig.Instance.EngineClearBuffersOnHardChanges, Strings.EngineClearBuffersOnHardChanges_cUlxNH);
    this._ucSerializedConfig.AddConfigValue(SdeConfig.Instance.EngineSkipPickingCalls, Strings.EngineSkipPickingCalls_cUlxNH);
    this._ucSerializedConfig.AddSeparator();
    this._ucSerializedConfig.AddHeader(Strings.Telemetry_Config_cUlxNH);
    this._ucSerializedConfig.AddConfigValue(SdeConfig.Instance.TelemetryEnabled, Strings.TelemetryEnabled_cUlxNH);
    this._ucSerializedConfig.AddConfigValue(SdeConfig.Instance.TelemetryHistorySize, Strings.TelemetryHistorySize_cUlxNH);
    this._ucSerializedConfig.AddConfigValue(SdeConfig.Instance.TelemetryImageChartHeight, Strings.TelemetryImageChartHeight_cUlxNH);
    this._ucSerializedConfig.AddConfigValue(SdeConfig.Instance.TelemetryImageChartScaleX, Strings.TelemetryImageChartScaleX_cUlxNH);
    this._ucSerializedConfig.AddConfigValue(SdeConfig.Instance.TelemetryImageChartScaleY, Strings.TelemetryImageChartScaleY_cUlxNH);
    this._ucSerializedConfig.AddConfigValue(SdeConfig.Instance.TelemetryFontSize, Strings.TelemetryFontSize_cUlxNH);
    this._ucSerializedConfig.AddConfigValue(SdeConfig.Instance.TelemetryDrawBoundingBoxes, Strings.TelemetryDrawBoundingBoxes_cUlxNH);
    this._ucSerializedConfig.AddConfigValue(SdeConfig.Instance.TelemetryDrawMetadata, Strings.TelemetryDrawMetadata_cUlxNH);
  }

  /// <summary>
  /// AcceptButton and CancelButton map Enter to Ok and Escape to Cancel. Resources are applied
  /// under the key given by the localized string.
  /// </summary>
  private void InitializeComponent()
  {
    ComponentResourceManager resources = new ComponentResourceManager(typeof (SdeConfigCmdUI));
    this.ButtonPanel.SuspendLayout();
    this.SuspendLayout();
    this.Cancel.Click += new EventHandler(this.OnCancelClick);
    this.Ok.Click += new EventHandler(this.OnOkClick);
    this.AcceptButton = (IButtonControl) this.Ok;
    resources.ApplyResources(this, Strings.SdeConfigCmdUI_cUlxNH);
    this.CancelButton = (IButtonControl) this.Cancel;
    this.Name = nameof (SdeConfigCmdUI);
    this.Controls.SetChildIndex((Control) this.ButtonPanel, 1);
    this.ButtonPanel.ResumeLayout(false);
    this.ResumeLayout(false);
  }

  /// <summary>
  /// The hook is copied to a local so the null check and the call use the same value; a null hook
  /// is skipped, and base.CloseCommand runs either way.
  /// </summary>
  protected override void CloseCommand()
  {
    Action onCloseCommand = this._ucSerializedConfig.OnCloseCommand;
    if (onCloseCommand != null)
      onCloseCommand();
    base.CloseCommand();
  }

  /// <summary>
  /// Ok and Cancel take the same path, so neither one saves or discards differently here.
  /// </summary>
  private void OnOkClick(object sender, EventArgs e)
  {
    this.CloseCommand();
  }

  private void OnCancelClick(object sender, EventArgs e)
  {
    this.CloseCommand();
  }
}
