// Stand-in for Brimeto.Vce.UI.ConstructionCommands.CreateSurfaceCmd of the host application: the create-surface command's key, and the start the surface pickers' "new" entry calls.
namespace Brimeto.Vce.UI.ConstructionCommands
{
    public static class CreateSurfaceCmd
    {
        public const string CommandKeySurface = "CreateSurface";

        /// <summary>Runs the create-surface command where the host has it registered.</summary>
        public static void RunThisCmd()
        {
            Brimeto.Vce.UI.UIManager.BrimetoOffice.TheOffice?.CommandProcessor?.ExecuteCommand(CommandKeySurface);
        }
    }
}
