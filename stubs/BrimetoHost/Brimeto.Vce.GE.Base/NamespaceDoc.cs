// Stand-in for the namespace Brimeto.Vce.GE.Base of the host application's SDK: the parts import it; no member of it is called yet.
namespace Brimeto.Vce.GE.Base
{
    internal static class NamespaceDoc
    {
    }
}
