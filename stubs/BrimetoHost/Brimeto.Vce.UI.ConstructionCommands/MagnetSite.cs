// Stand-in for Brimeto.Vce.UI.ConstructionCommands.MagnetSite of the host application: the construction magnets command, by the key it is registered under.
namespace Brimeto.Vce.UI.ConstructionCommands
{
    public static class MagnetSite
    {
        public static class CommandKeys
        {
            public const string ConstructionMagnets = "ConstructionMagnets";
        }
    }
}
