// Stand-in for the namespace Brimeto.Vce.Controllers of the host application's SDK: the parts import it; no member of it is called yet.
namespace Brimeto.Vce.Controllers
{
    internal static class NamespaceDoc
    {
    }
}
