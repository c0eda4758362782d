// The string table's entries the finished-surface panel reads and no Designer file declares: looked up in the table like the others.
namespace GARTEBEX.UI.Commands
{
    public partial class StrongTypedStringTable
    {
        public static string FinishedSurfaceReportCmdUI_Description_Description => ResourceManager.GetString("FinishedSurfaceReportCmdUI_Description_Description", resourceCulture);
        public static string FinishedSurfaceReportCmdUI_Description_Layer => ResourceManager.GetString("FinishedSurfaceReportCmdUI_Description_Layer", resourceCulture);
    }
}
