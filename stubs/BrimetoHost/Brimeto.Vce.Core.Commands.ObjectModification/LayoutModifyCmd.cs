// Stand-in for Brimeto.Vce.Core.Commands.ObjectModification.LayoutModifyCmd of the host application: the host command that edits a report layout's definition; the parts
// run it through the command processor by its key.
namespace Brimeto.Vce.Core.Commands.ObjectModification
{
    public static class LayoutModifyCmd
    {
        public const string CommandKey = "LayoutModifyCmd";
    }
}
