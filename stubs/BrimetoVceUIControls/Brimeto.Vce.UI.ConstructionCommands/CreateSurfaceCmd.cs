// Stand-in for Brimeto.Vce.UI.ConstructionCommands.CreateSurfaceCmd of the host application: the host's create-surface command,
// which the surface pickers offer as their "new" entry.
namespace Brimeto.Vce.UI.ConstructionCommands
{
    public static class CreateSurfaceCmd
    {
        public const string Key = "CreateSurfaceCmd";

        /// <summary>Runs the host's create-surface command.</summary>
        public static void RunThisCmd() => Brimeto.Vce.UI.UIManager.BrimetoOffice.TheOffice?.CommandProcessor?.ExecuteCommand(Key);

        public const string CommandKeySurface = "CreateSurface";
    }
}
