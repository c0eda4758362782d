// Stand-in for Brimeto.Vce.Interfaces.Client.GlobalCommands of the host application's SDK: a plain in-memory version with only the members the parts call.
namespace Brimeto.Vce.Interfaces.Client
{
    /// <summary>Ids of the host's own commands.</summary>
    public enum GlobalCommands : uint
    {
        CmdImportLineStyleFromFile = 1001,
        CmdImportBlockLineStyleFromFile = 1002,
    }
}
