/*
 * Hosts a WPF file-or-URL viewer in a docked view window. The designer creates its view model with
 * empty values, and SetMonitoringReportFilePath later points it at the report file to show.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;

using Brimeto.Vce.UI.Controls;
using Brimeto.Vce.UI.Interfaces;
using Brimeto.Vce.UI.UIManager;
using Brimeto.Vce.UI.UIManager.Ribbon.Commands;
using Brimeto.Vce.UI.UIManager.StatusBar;
using Brimeto.Vce.UI.UIManager.StatusBar.StatusBarPanes;

namespace Brimeto.Vce.UI.MonitoringCommands.Commands
{
   [ViewWindow(true)]
   [Guid("D1CEAFB8-5867-4AF9-ACEF-9F9607F72E85")]
   public partial class ShowMonitoringPointsReportViewUI : ViewWindowBase, IViewPlacementControl
   {
      public ShowMonitoringPointsReportViewUI()
      {
         InitializeComponent();
      }

      public bool AutoSizeWhenFloated => false;

      public bool AllowDuplicateWindowTitles => false;

      /// <summary>
      /// Sets the path on the view model built in InitializeComponent, which the constructor has
      /// already run.
      /// </summary>
      public void SetMonitoringReportFilePath(string path)
      {
         _viewModel_ShowMonitoringPointsReport.FileOrWebUrl = path;
      }

      public override IViewState GetViewState()
      {
         return null;
      }
   }
}
