// Stand-in for the namespace Brimeto.Vce.EditLocking of the host application's SDK: the parts import it; no member of it is called yet.
namespace Brimeto.Vce.EditLocking
{
    internal static class NamespaceDoc
    {
    }
}
