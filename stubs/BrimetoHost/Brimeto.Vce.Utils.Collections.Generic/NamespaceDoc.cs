// Stand-in for the namespace Brimeto.Vce.Utils.Collections.Generic of the host application's SDK: the parts import it; no member of it is called yet.
namespace Brimeto.Vce.Utils.Collections.Generic
{
    internal static class NamespaceDoc
    {
    }
}
