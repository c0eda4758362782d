// Stand-in for Brimeto.Vce.UI.ConstructionCommands.MaterialSiteManager.MaterialSiteManagerCmd of the host application: the host's
// material and site manager command, which the takeoff panels' material pickers start to make a new material.
namespace Brimeto.Vce.UI.ConstructionCommands.MaterialSiteManager
{
    public static class MaterialSiteManagerCmd
    {
        /// <summary>The command's key.</summary>
        public const string Key = "MaterialSiteManager";

        /// <summary>Runs the command through the host's command processor.</summary>
        public static void RunThisCmd() => Brimeto.Vce.UI.UIManager.BrimetoOffice.TheOffice.CommandProcessor.ExecuteCommand(Key);
    }
}
