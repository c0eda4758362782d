// Stand-in for the namespace Brimeto.Vis.Presentation of the host application's SDK: the parts import it; no member of it is called yet.
namespace Brimeto.Vis.Presentation
{
    internal static class NamespaceDoc
    {
    }
}
