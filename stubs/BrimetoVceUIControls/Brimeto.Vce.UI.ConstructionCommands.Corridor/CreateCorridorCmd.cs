// Stand-in for Brimeto.Vce.UI.ConstructionCommands.Corridor.CreateCorridorCmd of the host application: the host's create-corridor
// command, which the corridor pickers offer as their "new" entry.
namespace Brimeto.Vce.UI.ConstructionCommands.Corridor
{
    public static class CreateCorridorCmd
    {
        public const string Key = "CreateCorridorCmd";

        /// <summary>Runs the host's create-corridor command.</summary>
        public static void RunThisCmd() => Brimeto.Vce.UI.UIManager.BrimetoOffice.TheOffice?.CommandProcessor?.ExecuteCommand(Key);
    }
}
