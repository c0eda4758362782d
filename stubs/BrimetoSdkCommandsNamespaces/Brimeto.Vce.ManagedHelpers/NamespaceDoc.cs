// Stand-in for the namespace Brimeto.Vce.ManagedHelpers of the host application's SDK: the parts import it; no member of it is called yet.
namespace Brimeto.Vce.ManagedHelpers
{
    internal static class NamespaceDoc
    {
    }
}
