// Stand-in for the namespace Brimeto.Properties of the host application's SDK: the parts import it; no member of it is called yet.
namespace Brimeto.Properties
{
    internal static class NamespaceDoc
    {
    }
}
