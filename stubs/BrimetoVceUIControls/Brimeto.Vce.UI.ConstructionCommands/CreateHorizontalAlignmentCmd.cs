// Stand-in for Brimeto.Vce.UI.ConstructionCommands.CreateHorizontalAlignmentCmd of the host application: the host's create-alignment command,
// which the alignment pickers offer as their "new" entry.
namespace Brimeto.Vce.UI.ConstructionCommands
{
    public static class CreateHorizontalAlignmentCmd
    {
        public const string Key = "CreateHorizontalAlignmentCmd";

        /// <summary>Runs the host's create-alignment command.</summary>
        public static void RunThisCmd() => Brimeto.Vce.UI.UIManager.BrimetoOffice.TheOffice?.CommandProcessor?.ExecuteCommand(Key);
    }
}
