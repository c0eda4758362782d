// Stand-in for the host's registry of command, tool and help-topic names (IrmStrongTypes): each name is the text the host
// registers it under (members the parts call).
namespace Brimeto.Vce.UI.UIManager
{
    public static class IrmStrongTypes
    {
        public static class Command
        {
            public const string CommandImportCSVIntoCurDataAsPointCloudCommand = nameof(CommandImportCSVIntoCurDataAsPointCloudCommand);
        }

        public static class Tool
        {
            public const string VerXX0ImportCSVIntoCur00PointCloudTool = nameof(VerXX0ImportCSVIntoCur00PointCloudTool);
        }

        public static class TabCommands
        {
            public const string PointCloudImportFromCsvRibbonBarTool = nameof(PointCloudImportFromCsvRibbonBarTool);
        }

        public static class TabCommandsJa
        {
            public const string PointCloudImportFromCsvJa = nameof(PointCloudImportFromCsvJa);
        }
    }
}
