// Stand-in for Brimeto.Vce.UI.BaseCommands.RegKeys of the host application: the prefixes of the option keys commands store
// their settings under (members the parts call).
namespace Brimeto.Vce.UI.BaseCommands
{
    public static class RegKeys
    {
        public const string KeyOrthophoto = "Orthophoto.";
    }
}
