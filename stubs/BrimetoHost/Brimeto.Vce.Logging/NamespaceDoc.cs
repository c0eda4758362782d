// Stand-in for the namespace Brimeto.Vce.Logging of the host application's SDK: the parts import it; no member of it is called yet.
namespace Brimeto.Vce.Logging
{
    internal static class NamespaceDoc
    {
    }
}
