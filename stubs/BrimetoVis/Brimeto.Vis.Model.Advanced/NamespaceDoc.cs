// Stand-in for the namespace Brimeto.Vis.Model.Advanced of the host application's SDK: the parts import it; no member of it is called yet.
namespace Brimeto.Vis.Model.Advanced
{
    internal static class NamespaceDoc
    {
    }
}
