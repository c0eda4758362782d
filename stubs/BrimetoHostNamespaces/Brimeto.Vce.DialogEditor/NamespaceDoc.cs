// Stand-in for the namespace Brimeto.Vce.DialogEditor of the host application's SDK: the parts import it; no member of it is called yet.
namespace Brimeto.Vce.DialogEditor
{
    internal static class NamespaceDoc
    {
    }
}
