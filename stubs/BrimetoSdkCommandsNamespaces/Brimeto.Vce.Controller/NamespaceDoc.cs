// Stand-in for the namespace Brimeto.Vce.Controller of the host application's SDK: the parts import it; no member of it is called yet.
namespace Brimeto.Vce.Controller
{
    internal static class NamespaceDoc
    {
    }
}
