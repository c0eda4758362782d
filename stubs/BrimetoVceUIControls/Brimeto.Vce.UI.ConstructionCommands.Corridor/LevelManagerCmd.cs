// Stand-in for Brimeto.Vce.UI.ConstructionCommands.Corridor.LevelManagerCmd of the host application: the host's corridor level
// manager command, which the level pickers start to make a new level.
namespace Brimeto.Vce.UI.ConstructionCommands.Corridor
{
    public class LevelManagerCmd
    {
        public const string Key = "LevelManagerCmd";

        /// <summary>Runs the host's level manager through its command processor.</summary>
        public void Execute(params object[] parameters) => Brimeto.Vce.UI.UIManager.BrimetoOffice.TheOffice?.CommandProcessor?.ExecuteCommand(Key, parameters);
    }
}
