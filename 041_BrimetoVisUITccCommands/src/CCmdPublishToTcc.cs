/*
 * A toolbar command, filed under File, that opens a publish dialog for the open project, gated by
 * two license features. Execute does nothing with no current project and warns if the project is
 * new. Otherwise it asks CTccConnection to log in against the main window. With a non-empty token
 * it shows CDlgPublishToTcc modally, passing the logger factory, the token and the cleaned
 * caption. UpdateTool keeps the tool enabled only while a project is open.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Infragistics.Win.UltraWinToolbars;
using Microsoft.Extensions.Logging;
using Brimeto.Sdk.UI;
using Brimeto.Sdk.UserInterfaces;
using Brimeto.Vce.License;
using Brimeto.Vce.UI.BaseCommands;
using Brimeto.Vce.UI.Controls;
using Brimeto.Vce.UI.Interfaces;
using Brimeto.Vce.UI.UIManager;

namespace Brimeto.Vis.UI.TccCommands
{
  [Command]
  [Guid("DC4B58A7-3491-43f7-AF2F-8ED21F5C84CD")]
  public class CCmdPublishToTcc : CommandBase, ILicense, ICommandIconExtension
  {
    private readonly ILoggerFactory _loggerFactory;

    public CCmdPublishToTcc(ILoggerFactory loggerFactory)
    {
      if (loggerFactory == null)
        throw new ArgumentNullException(nameof(loggerFactory));
      _loggerFactory = loggerFactory;
    }

    public override string Key => "Commands.CCmdPublishToTcc";

    public override string CommandName => AssemblyContext.GetResourceString("PublishToTcc", true);

    public override string Caption => AssemblyContext.GetResourceString("PublishToTcc", true);

    public override string Category => ToolCategoryStrings.File;

    public override IRasterBitmap ImageSmall => this.GetCommandImage("PublishToTcc", false);

    public override string HelpTopic => "Brimeto_Connect/Brimeto_Connect_Workflows.htm";

    public override void Execute(params object[] Parameters)
    {
      UIProject currentProject = BrimetoOffice.TheOffice.CurrentProject;

      if (currentProject == null)
        return;

      // A project flagged IsNew stops here with a warning, before any login is attempted.
      if (currentProject.IsNew)
      {
        VceMessageBox.ShowWarning(AssemblyContext.GetResourceString("ProjectIsNotSaved", true));
        return;
      }
      else
      {
        Guid accessToken = CTccConnection.Get().LoginIfNecessary(BrimetoOffice.TheOffice.MainWindow.Form);
        // An empty Guid counts as no token, so the dialog never opens without one.
        if (accessToken == Guid.Empty)
          return;
        new CDlgPublishToTcc(this._loggerFactory, accessToken, this.CleanCaption()).ShowDialog(BrimetoOffice.TheOffice.MainWindow.Form);
      }
    }

    public override void UpdateTool(ToolBase Tool, UIProject CurrentProject)
    {
      bool hasProject = BrimetoOffice.TheOffice.CurrentProject != null;
      // Enabled is assigned only when it would change.
      if (hasProject == Tool.SharedProps.Enabled)
        return;
      Tool.SharedProps.Enabled = hasProject;
    }

    /// <summary>
    /// Each read builds a new two-element array.
    /// </summary>
    public override Feature[] LicenseCodes => new Feature[2]
    {
      Feature.BrimetoConnectFileShare,
      Feature.BrimetoConnectFileLink
    };
  }
}
