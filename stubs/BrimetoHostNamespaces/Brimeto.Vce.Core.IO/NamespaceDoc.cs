// Stand-in for the namespace Brimeto.Vce.Core.IO of the host application's SDK: the parts import it; no member of it is called yet.
namespace Brimeto.Vce.Core.IO
{
    internal static class NamespaceDoc
    {
    }
}
