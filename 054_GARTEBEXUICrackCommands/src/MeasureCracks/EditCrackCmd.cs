/*
 * Defines a toolbar command whose working panel is an EditCrackCmdUI, enabled only while a project
 * is open and licensed under the MeasureWP feature. Execute builds that panel on the first click
 * and reuses it afterwards, has the base class show the command, then puts focus into the panel.
 * CommandUI hands out the same panel, so it is null until Execute first runs.
 */
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Infragistics.Win.UltraWinToolbars;
using Brimeto.Sdk.UI;
using Brimeto.Sdk.UserInterfaces;
using Brimeto.Vce.License;
using Brimeto.Vce.UI.Interfaces;
using Brimeto.Vce.UI.UIManager;

namespace GARTEBEX.UI.CrackCommands.MeasureCracks;

[Command]
[Guid("CD5C3E49-68E6-4AFC-B528-A56A696369FD")]
public class EditCrackCmd : CrackCommandBaseJapan, ILicense, ICommandIconExtension
{
  public override string Key => "EditCrackCmd";

  /// <summary>The name of the crack command</summary>
  public override string CommandName => StrongTypedStringTable.EditCrack_CommandName;

  public override string Caption => StrongTypedStringTable.EditCrack_Caption;

  public override string Category => ToolCategoryStrings.Drafting;

  /// <summary>The icon displayed on the UI.</summary>
  public override IRasterBitmap ImageSmall
  {
    get
    {
      return base.GetCommandImage((string) null, true);
    }
  }

  public override ContainerControl CommandUI
  {
    get
    {
      return (ContainerControl) this.m_editCrackCmdUI;
    }
  }

  public override string HelpTopic => "MeasureCracks_Edit";

  protected override string NamedDestination => "EDIT_CRACK";

  private EditCrackCmdUI m_editCrackCmdUI { get; set; }

  public EditCrackCmd() => this.IsExclusive = false;

  /// <summary>This controls the state of the tool.</summary>
  public override void UpdateTool(ToolBase tool, UIProject currentProject)
  {
    // A null project disables the tool, and any open project enables it.
    if (currentProject == null)
      tool.SharedProps.Enabled = false;
    else
      tool.SharedProps.Enabled = true;
  }

  /// <summary>Called when the tool is clicked in the toolbar of UI.</summary>
  public override void Execute(params object[] parameters)
  {
    // The panel is created only once, so repeated clicks reuse the same instance and keep its
    // state.
    if (this.m_editCrackCmdUI == null)
      this.m_editCrackCmdUI = new EditCrackCmdUI(this);
    this.ShowCommand();
    // Focus is set after ShowCommand, once the command has been shown.
    this.m_editCrackCmdUI.InitializeFocus();
  }

  /// <summary>
  /// Each read builds a new one-element array.
  /// </summary>
  public override Feature[] LicenseCodes => new Feature[1]
  {
    Feature.MeasureWP
  };
}
