// Stand-in for the namespace Brimeto.Vce.Interfaces.Enums of the host application's SDK: the parts import it; no member of it is called yet.
namespace Brimeto.Vce.Interfaces.Enums
{
    internal static class NamespaceDoc
    {
    }
}
