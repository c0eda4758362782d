// Stand-in for the namespace Brimeto.Sdk.UserInterface of the host application's SDK: the parts import it; no member of it is called yet.
namespace Brimeto.Sdk.UserInterface
{
    internal static class NamespaceDoc
    {
    }
}
