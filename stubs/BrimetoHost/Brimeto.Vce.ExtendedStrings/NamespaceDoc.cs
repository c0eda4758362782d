// Stand-in for the namespace Brimeto.Vce.ExtendedStrings of the host application's SDK: the parts import it; no member of it is called yet.
namespace Brimeto.Vce.ExtendedStrings
{
    internal static class NamespaceDoc
    {
    }
}
