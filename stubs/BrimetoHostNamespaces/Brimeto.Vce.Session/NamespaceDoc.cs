// Stand-in for the namespace Brimeto.Vce.Session of the host application's SDK: the parts import it; no member of it is called yet.
namespace Brimeto.Vce.Session
{
    internal static class NamespaceDoc
    {
    }
}
