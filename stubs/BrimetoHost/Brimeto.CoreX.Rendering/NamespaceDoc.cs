// Stand-in for the namespace Brimeto.CoreX.Rendering of the host application's SDK: the parts import it; no member of it is called yet.
namespace Brimeto.CoreX.Rendering
{
    internal static class NamespaceDoc
    {
    }
}
