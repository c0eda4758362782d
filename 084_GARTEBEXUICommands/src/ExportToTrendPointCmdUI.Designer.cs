namespace GARTEBEX.UI.Commands
{
  partial class ExportToTrendPointCmdUI
  {
    #region Variables declaration

    private System.ComponentModel.IContainer components = null;

    private Infragistics.Win.UltraWinExplorerBar.UltraExplorerBar ultraExplorerBarSettings;
    private Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarContainerControl ultraExplorerBarSettingsGroup1Container;
    private Brimeto.Vce.UI.Controls.StatusProvider statusMessages;
    private System.Windows.Forms.Label labelFile;
    private Brimeto.Vce.UI.Controls.BrowseFile fileOutput;
    private Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarContainerControl ultraExplorerBarSettingsGroup2Container;
    private Brimeto.Vce.UI.Controls.MemberSelection dataSelection;
    private System.Windows.Forms.Label labelData;
    private Brimeto.Vce.UI.Controls.MemberSelection pointCloudSelection;
    private System.Windows.Forms.Label labelPointClouds;
    private Brimeto.Vce.UI.Controls.MemberSelection pointSelection;
    private System.Windows.Forms.Label labelPoint;

    #endregion
  }
}
