// Stand-in for the namespace Brimeto.Vce.Licensing of the host application's SDK: the parts import it; no member of it is called yet.
namespace Brimeto.Vce.Licensing
{
    internal static class NamespaceDoc
    {
    }
}
