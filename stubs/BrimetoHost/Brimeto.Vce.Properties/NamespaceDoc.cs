// Stand-in for the namespace Brimeto.Vce.Properties of the host application's SDK: the parts import it; no member of it is called yet.
namespace Brimeto.Vce.Properties
{
    internal static class NamespaceDoc
    {
    }
}
