// Stand-in for the namespace Brimeto.ForeignCad of the host application's SDK: the parts import it; no member of it is called yet.
namespace Brimeto.ForeignCad
{
    internal static class NamespaceDoc
    {
    }
}
