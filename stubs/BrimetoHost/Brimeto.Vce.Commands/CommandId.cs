// Stand-in for Brimeto.Vce.Commands.CommandId of the host application's SDK: keys of the host's own commands that the parts launch.
namespace Brimeto.Vce.Commands
{
    public static class CommandId
    {
        /// <summary>The host's report settings command.</summary>
        public const string ReportsSettings = "ReportsSettings";
    }
}
