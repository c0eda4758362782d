// Stand-in for Brimeto.Vce.Lib.Common.Constants of the host application: the names of the tool menus a command hands on
// when it syncs (the host's usage-statistics keys).
namespace Brimeto.Vce.Lib.Common
{
    public static class Constants
    {
        public const string SCCMToolMenu_OBDAVIOTextToolAssignMonitoringProjectCmdViewModel = "OBDAVIOTextTool.AssignMonitoringProjectCmdViewModel";
    }
}
