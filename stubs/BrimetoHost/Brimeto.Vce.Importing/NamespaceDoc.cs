// Stand-in for the namespace Brimeto.Vce.Importing of the host application's SDK: the parts import it; no member of it is called yet.
namespace Brimeto.Vce.Importing
{
    internal static class NamespaceDoc
    {
    }
}
