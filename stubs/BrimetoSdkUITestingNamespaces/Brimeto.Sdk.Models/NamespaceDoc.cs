// Stand-in for the namespace Brimeto.Sdk.Models of the host application's SDK: the parts import it; no member of it is called yet.
namespace Brimeto.Sdk.Models
{
    internal static class NamespaceDoc
    {
    }
}
