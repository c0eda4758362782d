// Stand-in for Brimeto.Vce.Commands.CommandKeyConstants of the host application's SDK: a plain in-memory version with only the members the parts call.
namespace Brimeto.Vce.Commands
{
    /// <summary>Keys of the host's own commands.</summary>
    public static class CommandKeyConstants
    {
        public const string Import = "Import";
    }
}
