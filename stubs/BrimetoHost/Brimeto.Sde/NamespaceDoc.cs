// Stand-in for the namespace Brimeto.Sde of the host application's SDK: the parts import it; no member of it is called yet.
namespace Brimeto.Sde
{
    internal static class NamespaceDoc
    {
    }
}
