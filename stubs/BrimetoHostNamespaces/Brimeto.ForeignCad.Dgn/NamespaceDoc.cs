// Stand-in for the namespace Brimeto.ForeignCad.Dgn of the host application's SDK: the parts import it; no member of it is called yet.
namespace Brimeto.ForeignCad.Dgn
{
    internal static class NamespaceDoc
    {
    }
}
