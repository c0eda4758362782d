// Stand-in for the namespace Brimeto.Vce.Core.Visibility of the host application's SDK: the parts import it; no member of it is called yet.
namespace Brimeto.Vce.Core.Visibility
{
    internal static class NamespaceDoc
    {
    }
}
