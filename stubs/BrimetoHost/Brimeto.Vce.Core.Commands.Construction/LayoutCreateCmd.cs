// Stand-in for Brimeto.Vce.Core.Commands.Construction.LayoutCreateCmd of the host application: the host command that creates a report layout from a report definition (or a report it is handed); the parts
// run it through the command processor by its key.
namespace Brimeto.Vce.Core.Commands.Construction
{
    public static class LayoutCreateCmd
    {
        public const string CommandKey = "LayoutCreateCmd";
    }
}
