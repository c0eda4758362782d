namespace Brimeto.Vce.UI.MonitoringCommands.Commands
{
   partial class ShowMonitoringPointsReportViewUI
   {
      /// <summary>
      /// Required designer variable.
      /// </summary>
      private System.Windows.Forms.Integration.ElementHost elementHost_ShowMonitoringPointsReport;

      private Wpf.Views.ShowFileOrUrlCmdUi _wpfControl_ShowMonitoringPointsReport;

      private Sdk.UI.ShowFileOrUrlCmdViewModel _viewModel_ShowMonitoringPointsReport;

      #region Component Designer generated code

      /// <summary>
      /// Required method for Designer support - do not modify
      /// the contents of this method with the code editor.
      /// </summary>
      private void InitializeComponent()
      {
         this._viewModel_ShowMonitoringPointsReport = new Sdk.UI.ShowFileOrUrlCmdViewModel(string.Empty, string.Empty);
         this.elementHost_ShowMonitoringPointsReport = new System.Windows.Forms.Integration.ElementHost();
         this._wpfControl_ShowMonitoringPointsReport = new Wpf.Views.ShowFileOrUrlCmdUi(this._viewModel_ShowMonitoringPointsReport);
         this.SuspendLayout();
         // 
         // elementHost_ShowMonitoringPointsReport
         // 
         this.elementHost_ShowMonitoringPointsReport.Name = "";
         this.elementHost_ShowMonitoringPointsReport.TabIndex = 1;
         this.elementHost_ShowMonitoringPointsReport.Text = "";
         this.elementHost_ShowMonitoringPointsReport.Location = new System.Drawing.Point(0, 0);
         this.elementHost_ShowMonitoringPointsReport.Dock = System.Windows.Forms.DockStyle.Fill;
         this.elementHost_ShowMonitoringPointsReport.Size = new System.Drawing.Size(500, 500);
         this.elementHost_ShowMonitoringPointsReport.Child = this._wpfControl_ShowMonitoringPointsReport;
         this.Controls.Add(this.elementHost_ShowMonitoringPointsReport);
         // 
         // ShowMonitoringPointsReportViewUI
         // 
         this.Name = "";
         this.Text = StringTable.ShowMonitoringPointsReport_Tab_Caption;
         this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
         this.ResumeLayout(false);
      }

      #endregion

   }
}
