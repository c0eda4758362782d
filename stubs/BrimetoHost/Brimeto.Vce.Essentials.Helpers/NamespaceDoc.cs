// Stand-in for the namespace Brimeto.Vce.Essentials.Helpers of the host application's SDK: the parts import it; no member of it is called yet.
namespace Brimeto.Vce.Essentials.Helpers
{
    internal static class NamespaceDoc
    {
    }
}
