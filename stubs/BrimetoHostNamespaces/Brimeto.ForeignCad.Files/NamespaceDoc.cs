// Stand-in for the namespace Brimeto.ForeignCad.Files of the host application's SDK: the parts import it; no member of it is called yet.
namespace Brimeto.ForeignCad.Files
{
    internal static class NamespaceDoc
    {
    }
}
