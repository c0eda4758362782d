// Stand-in for the namespace Brimeto.Vce.Interfaces.Client.Canvas of the host application's SDK: the parts import it; no member of it is called yet.
namespace Brimeto.Vce.Interfaces.Client.Canvas
{
    internal static class NamespaceDoc
    {
    }
}
