// Stand-in for Brimeto.Vce.UI.ConstructionCommands.CreateSurfaceCutFillMapCmd of the host application: the host's create-cut/fill-map
// command, which the cut/fill map pickers offer as their "new" entry.
namespace Brimeto.Vce.UI.ConstructionCommands
{
    public static class CreateSurfaceCutFillMapCmd
    {
        public const string Key = "CreateSurfaceCutFillMapCmd";

        /// <summary>Runs the host's create-cut/fill-map command.</summary>
        public static void RunThisCmd() => Brimeto.Vce.UI.UIManager.BrimetoOffice.TheOffice?.CommandProcessor?.ExecuteCommand(Key);
    }
}
