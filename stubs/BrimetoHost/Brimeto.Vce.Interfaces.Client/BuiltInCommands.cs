// Stand-in for Brimeto.Vce.Interfaces.Client.BuiltInCommands of the host application's SDK: keys of the host's own commands.
namespace Brimeto.Vce.Interfaces.Client
{
    public static class BuiltInCommands
    {
        public const string RegenerateAll = "RegenerateAll";
    }
}
