/*
 * Hosts the panel of a ScanGeoreferencingCmd inside MainPanel and adds Ok and Cancel handling
 * around it. The sub-panel's auto-georeference checkbox event controls whether Ok is enabled. A
 * ButtonTool copies the importer command's caption and small icon and becomes the command's only
 * internal tool. Ok asks the sub-panel to georeference. Closing recomputes the current project
 * when needed. Dispose removes the checkbox handler before it disposes the sub-panel.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinExplorerBar;
using Infragistics.Win.UltraWinToolbars;
using Brimeto.Vce.GraphicsEngine.Extensions;
using Brimeto.Vce.UI.BaseCommands;
using Brimeto.Vce.UI.Controls;
using Brimeto.Vce.UI.Interfaces;
using Brimeto.Vce.UI.UIManager;

namespace Brimeto.Vce.UI.ScanningCommands
{
  public class GeoreferencingCmdUI : ScanningCommandUI
  {
    private ScanGeoreferencingCmd geoCmd;
    private ButtonTool buttonTool;
    private IContainer components;
    private StatusProvider statusProvider;
    private Panel MainPanel;

    #region Constructors

    public GeoreferencingCmdUI(GeoreferencingCmd cmd)
      : base(cmd)
    {
      InitializeComponent();

      geoCmd = new ScanGeoreferencingCmd();
      // Fill docking makes the hosted panel resize with MainPanel.
      geoCmd.CommandUI.Dock = DockStyle.Fill;

      var subCmdUI = geoCmd.CommandUI as ScanGeoreferencingCmdUI;
      // The handler is attached only when the cast succeeds, but Ok_Click casts without a check
      // and throws InvalidCastException for any other panel type.
      if (subCmdUI != null)
        subCmdUI.AutoGeoreferenceCheckbox_Checked += OkButtonEnabler;

      MainPanel.Controls.Add(geoCmd.CommandUI);

      // GeoreferencingCmd.ToolClick looks for this key to forward clicks to the importer.
      buttonTool = new ButtonTool(Command.Key + "VCE");

      var subCommand = Brimeto.Vce.UI.UIManager.BrimetoOffice.TheOffice.CommandProcessor.CommandList[CmdImporter.KEY];
      // Caption and icon are copied once, at construction, from the command registered under
      // CmdImporter.KEY.
      buttonTool.SharedProps.Caption = subCommand.Caption;

      var vceAppearance = buttonTool.SharedProps.AppearancesSmall.Appearance;
      vceAppearance.Image = subCommand.ImageSmall.ToBitmap(false);

      ICommand command = Command;
      // This replaces any earlier internal tools with the single button.
      command.InternalTools = new ToolBase[] { buttonTool };
    }

    protected override void Dispose(bool disposing)
    {
      // A second Dispose call returns early and does nothing.
      if (IsDisposed)
        return;

      if (disposing)
      {
        if (components != null)
          components.Dispose();
        if (geoCmd != null)
        {
          var subCmdUI = geoCmd.CommandUI as ScanGeoreferencingCmdUI;
          // Removing the handler first means the disposed sub-panel no longer holds a reference
          // back to this form.
          if (subCmdUI != null)
            subCmdUI.AutoGeoreferenceCheckbox_Checked -= OkButtonEnabler;

          geoCmd.CommandUI.Dispose();
        }
      }
      base.Dispose(disposing);
    }

    #endregion

    #region UI callbacks

    protected override void OnLoad(EventArgs e)
    {
      Ok.Visible = true;
      // Ok is shown and relabelled every time the form loads.
      Ok.Text = StrongTypedStringTable.ScanGeoreferencing_Ok;
      if (geoCmd != null)
        geoCmd.DefineListOfStationsToAnalyze(false);
    }

    protected override void CloseCommand()
    {
      base.CloseCommand();
      // This dereferences CurrentProject, so it relies on a project being open, which UpdateTool
      // requires before the command can run.
      ProcessRawDataHelper.RecomputeProjectIfNecessary(Brimeto.Vce.UI.UIManager.BrimetoOffice.TheOffice.CurrentProject.VceCoreProject);
    }

    #endregion

    #region UI event handlers
    private void Cancel_Click(object sender, EventArgs e)
    {
      CloseCommand();
    }

    private void Ok_Click(object sender, EventArgs e)
    {
      ((ScanGeoreferencingCmdUI) (geoCmd.CommandUI)).Georeference();
    }

    private void OkButtonEnabler(object sender, bool enable)
    {
      // The value is inverted. When the checkbox event passes enable = true, Ok becomes disabled,
      // and false enables it again.
      Ok.Enabled = !enable;
    }
    #endregion

    #region UI Layout
    /// <summary>
    /// statusProvider belongs to components, which Dispose releases.
    /// </summary>
    private void InitializeComponent()
    {
      components = new Container();
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(GeoreferencingCmdUI));
      this.statusProvider = new StatusProvider(this.components);
      this.MainPanel = new Panel();
      this.ButtonPanel.SuspendLayout();
      this.SuspendLayout();
      //
      // ButtonPanel
      //
      resources.ApplyResources(this.ButtonPanel, "ButtonPanel");
      //
      // Cancel
      //
      resources.ApplyResources(this.Cancel, "Cancel");
      this.Cancel.Click += new System.EventHandler(this.Cancel_Click);
      //
      // Ok
      //
      resources.ApplyResources(this.Ok, "Ok");
      this.Ok.Click += new System.EventHandler(this.Ok_Click);
      //
      // MainPanel
      //
      resources.ApplyResources(this.MainPanel, "MainPanel");
      this.MainPanel.Name = "MainPanel";
      //
      // GeoreferencingCmdUI
      //
      resources.ApplyResources(this, "$this");
      this.AutoScaleMode = AutoScaleMode.Font;
      this.Controls.Add(this.MainPanel);
      this.Name = "GeoreferencingCmdUI";
      this.Controls.SetChildIndex(this.ButtonPanel, 0);
      this.Controls.SetChildIndex(this.MainPanel, 0);
      this.ButtonPanel.ResumeLayout(false);
      this.ButtonPanel.PerformLayout();
      this.ResumeLayout(false);
    }
    #endregion
  }
}
