using System.Windows.Forms;
using Brimeto.Vce.UI.Client;

namespace GARTEBEX.UI.Commands
{
  partial class ExportToTrendPointCmdUI
  {
    #region Dialog controls definitions
    //
    //
    //

    private void InitializeComponent()
    {
      this.components = new System.ComponentModel.Container();
      //
      BrowseFileTIN();
      Options();
      //
      ControlsProperties();
    }

    #endregion
  }
}
