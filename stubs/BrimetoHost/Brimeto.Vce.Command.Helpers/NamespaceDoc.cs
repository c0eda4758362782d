// Stand-in for the namespace Brimeto.Vce.Command.Helpers of the host application's SDK: the parts import it; no member of it is called yet.
namespace Brimeto.Vce.Command.Helpers
{
    internal static class NamespaceDoc
    {
    }
}
