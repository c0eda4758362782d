// Stand-in for Brimeto.Vce.UI.UIManager.CommandIDString of the host application's SDK: the keys of the host's own
// commands a part runs or borrows captions and images from (each key is the command's name).
namespace Brimeto.Vce.UI.UIManager
{
    public static class CommandIDString
    {
        public const string ToggleReportStyle = "ToggleReportStyle";
        public const string CommandHelp = "CommandHelp";
        public const string CreateQuantityReport = "CreateQuantityReport";
        public const string DisplayReportOptions = "DisplayReportOptions";
        public const string ShowQuantityReportDocumentation = "ShowQuantityReportDocumentation";
        public const string EnableMessages = "EnableMessages";
        public const string MigrateSettings = "MigrateSettings";
    }
}
