// Stand-in for the namespace Brimeto.Vce.Enums of the host application's SDK: the parts import it; no member of it is called yet.
namespace Brimeto.Vce.Enums
{
    internal static class NamespaceDoc
    {
    }
}
