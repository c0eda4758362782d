/*
 * Defines a view-category toolbar command that shows the SDE configuration panel. Execute builds a
 * fresh SdeConfigCmdUI, calls ShowCommand, and the panel is exposed through CommandUI.
 */
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Infragistics.Win.UltraWinToolbars;
using Brimeto.Sdk.UI;
using Brimeto.Sdk.UserInterfaces;
using Brimeto.Vce.UI.BaseCommands;
using Brimeto.Vce.UI.Interfaces;
using Brimeto.Vce.UI.UIManager;

namespace Brimeto.Vce.UI.ScanningCommands;

[Command]
[Guid("C7A5EC31-372C-4993-AC2E-B255E038487B")]
public class SdeConfigCmd : CommandBase
{
  private SdeConfigCmdUI _sdeConfigCmdUI;

  public override string Key => this.CommandName;

  public override string Caption => Strings.SdeConfigCommand_cUlxNH;

  public override string Category => ToolCategoryStrings.View;

  /// <summary>
  /// Caption followed by Version in parentheses, so a caption "X" with Version 2 gives "X (2)"; Key
  /// returns this value, so the key changes with Version.
  /// </summary>
  public override string CommandName => $"{Strings.SdeConfigCommand_cUlxNH} ({this.Version})";

  public override IRasterBitmap ImageSmall => (IRasterBitmap) null;

  public override bool Hidden => false;

  public override void UpdateTool(ToolBase tool, UIProject currentProject)
  {
    // Every tool update sets Enabled to false, whatever the current project is.
    tool.SharedProps.Enabled = false;
  }

  public override void Execute(params object[] Parameters)
  {
    // Each run replaces the previous panel instance; CommandUI returns null until the first
    // Execute.
    this._sdeConfigCmdUI = new SdeConfigCmdUI((ICommand) this);
    this.ShowCommand();
  }

  public override ContainerControl CommandUI => (ContainerControl) this._sdeConfigCmdUI;
}
