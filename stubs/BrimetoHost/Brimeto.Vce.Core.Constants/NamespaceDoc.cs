// Stand-in for the namespace Brimeto.Vce.Core.Constants of the host application's SDK: the parts import it; no member of it is called yet.
namespace Brimeto.Vce.Core.Constants
{
    internal static class NamespaceDoc
    {
    }
}
