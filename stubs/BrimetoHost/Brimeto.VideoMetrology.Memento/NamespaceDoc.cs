// Stand-in for the namespace Brimeto.VideoMetrology.Memento of the host application's SDK: the parts import it; no member of it is called yet.
namespace Brimeto.VideoMetrology.Memento
{
    internal static class NamespaceDoc
    {
    }
}
