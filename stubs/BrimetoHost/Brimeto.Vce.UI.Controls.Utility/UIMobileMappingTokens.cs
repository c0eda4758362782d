// Stand-in for Brimeto.Vce.UI.Controls.Utility.UIMobileMappingTokens of the host application's UI: the resource names of
// the mobile-mapping commands' explorer images (named like the batch file's icon; the image files are not in the repo, so
// the resource is not found and the node has no image).
namespace Brimeto.Vce.UI.Controls.Utility
{
    public static class UIMobileMappingTokens
    {
        public const string UIMobileMappingBatchMissionPath = "Brimeto.Vce.UI.MobileMappingCommands.Icons.batch_mission_icon.ico";
    }
}
