// Stand-in for Brimeto.Vce.Core.Commands.ObjectRedefinitionByApply.LayoutCreateFromModifiedCmd of the host application: the host command that creates a report layout again from a changed report definition; the parts
// run it through the command processor by its key.
namespace Brimeto.Vce.Core.Commands.ObjectRedefinitionByApply
{
    public static class LayoutCreateFromModifiedCmd
    {
        public const string CommandKey = "LayoutCreateFromModifiedCmd";
    }
}
