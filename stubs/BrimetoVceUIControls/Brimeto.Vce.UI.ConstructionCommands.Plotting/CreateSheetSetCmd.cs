// Stand-in for Brimeto.Vce.UI.ConstructionCommands.Plotting.CreateSheetSetCmd of the host application: the host's create-sheet-set
// command, which the sheet set pickers offer as their "new" entry.
namespace Brimeto.Vce.UI.ConstructionCommands.Plotting
{
    public static class CreateSheetSetCmd
    {
        public const string Key = "CreateSheetSetCmd";

        /// <summary>Runs the host's create-sheet-set command.</summary>
        public static void RunThisCmd() => Brimeto.Vce.UI.UIManager.BrimetoOffice.TheOffice?.CommandProcessor?.ExecuteCommand(Key);
    }
}
