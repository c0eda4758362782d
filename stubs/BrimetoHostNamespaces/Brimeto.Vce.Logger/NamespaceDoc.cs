// Stand-in for the namespace Brimeto.Vce.Logger of the host application's SDK: the parts import it; no member of it is called yet.
namespace Brimeto.Vce.Logger
{
    internal static class NamespaceDoc
    {
    }
}
