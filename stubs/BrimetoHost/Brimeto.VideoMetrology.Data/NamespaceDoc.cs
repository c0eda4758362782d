// Stand-in for the namespace Brimeto.VideoMetrology.Data of the host application's SDK: the parts import it; no member of it is called yet.
namespace Brimeto.VideoMetrology.Data
{
    internal static class NamespaceDoc
    {
    }
}
