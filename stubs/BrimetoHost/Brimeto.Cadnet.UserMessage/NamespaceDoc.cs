// Stand-in for the namespace Brimeto.Cadnet.UserMessage of the host application's SDK: the parts import it; no member of it is called yet.
namespace Brimeto.Cadnet.UserMessage
{
    internal static class NamespaceDoc
    {
    }
}
