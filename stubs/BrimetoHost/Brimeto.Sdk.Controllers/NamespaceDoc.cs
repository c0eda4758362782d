// Stand-in for the namespace Brimeto.Sdk.Controllers of the host application's SDK: the parts import it; no member of it is called yet.
namespace Brimeto.Sdk.Controllers
{
    internal static class NamespaceDoc
    {
    }
}
