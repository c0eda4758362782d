// Stand-in for the namespace Brimeto.Vce.Dictionaries of the host application's SDK: the parts import it; no member of it is called yet.
namespace Brimeto.Vce.Dictionaries
{
    internal static class NamespaceDoc
    {
    }
}
