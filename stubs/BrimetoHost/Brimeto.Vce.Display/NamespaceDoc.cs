// Stand-in for the namespace Brimeto.Vce.Display of the host application's SDK: the parts import it; no member of it is called yet.
namespace Brimeto.Vce.Display
{
    internal static class NamespaceDoc
    {
    }
}
