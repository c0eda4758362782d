// Stand-in for Brimeto.Vce.Interfaces.Client.HelpIds of the host application's SDK: help topic keys the commands name.
namespace Brimeto.Vce.Interfaces.Client
{
    public static class HelpIds
    {
        public const string ModuleRoot = "ModuleRoot";
    }
}
