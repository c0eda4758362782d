// Stand-in for the namespace Brimeto.ForeignCad.Dgn.Elements of the host application's SDK: the parts import it; no member of it is called yet.
namespace Brimeto.ForeignCad.Dgn.Elements
{
    internal static class NamespaceDoc
    {
    }
}
