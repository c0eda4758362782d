// Stand-in for the namespace Brimeto.Vce.Utils.Logging of the host application's SDK: the parts import it; no member of it is called yet.
namespace Brimeto.Vce.Utils.Logging
{
    internal static class NamespaceDoc
    {
    }
}
