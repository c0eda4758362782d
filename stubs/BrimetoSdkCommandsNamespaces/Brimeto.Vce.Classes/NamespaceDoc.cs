// Stand-in for the namespace Brimeto.Vce.Classes of the host application's SDK: the parts import it; no member of it is called yet.
namespace Brimeto.Vce.Classes
{
    internal static class NamespaceDoc
    {
    }
}
