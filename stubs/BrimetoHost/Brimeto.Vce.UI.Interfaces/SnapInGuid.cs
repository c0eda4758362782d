// Stand-in for the host application's command keys of its snap-ins (SnapInGuid): the keys the parts run host commands by.
namespace Brimeto.Vce.UI.Interfaces
{
    public static class SnapInGuid
    {
        /// <summary>The mobile-mapping report command, and the host's command that shows a report it is handed.</summary>
        public const string MobileMapping_Reports_RunMobileMappingReportCommand = "MobileMapping.Reports.RunMobileMappingReportCommand";
        public const string MobileMapping_Reports_QuickReportCommand = "MobileMapping.Reports.QuickReportCommand";
    
        /// <summary>The mobile-mapping scanner commands that draw the runs' point clouds in their colours and hide them.</summary>
        public const string MobileMapping_Scanner_RenderPointClouds = "MobileMapping.Scanner.RenderPointClouds";
        public const string MobileMapping_Scanner_HideScanners = "MobileMapping.Scanner.HideScanners";
    }
}
