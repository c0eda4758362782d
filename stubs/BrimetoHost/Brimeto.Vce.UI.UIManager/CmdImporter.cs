// Stand-in for Brimeto.Vce.UI.UIManager.CmdImporter of the host application: its import command, by key.
namespace Brimeto.Vce.UI.UIManager
{
    public static class CmdImporter
    {
        public const string KEY = "Import";
    }
}
