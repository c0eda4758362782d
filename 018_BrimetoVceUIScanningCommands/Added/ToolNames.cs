// The keys of the part's commands that name theirs through ToolNames (each the command's class name, as the string
// table's entries for them are keyed).
namespace Brimeto.Vce.UI.ScanningCommands
{
    internal static class ToolNames
    {
        internal const string SmallPointSizeCmd = "SmallPointSizeCmd";
        internal const string MediumPointSizeCmd = "MediumPointSizeCmd";
        internal const string SwitchPointSizeCmd = "SwitchPointSizeCmd";
        internal const string PointCloudSamplingCmd = "PointCloudSamplingCmd";
    }
}
