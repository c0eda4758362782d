// Stand-in for the namespace Brimeto.Vce.Scripting of the host application's SDK: the parts import it; no member of it is called yet.
namespace Brimeto.Vce.Scripting
{
    internal static class NamespaceDoc
    {
    }
}
