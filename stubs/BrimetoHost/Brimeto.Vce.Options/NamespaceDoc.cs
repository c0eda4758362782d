// Stand-in for the namespace Brimeto.Vce.Options of the host application's SDK: the parts import it; no member of it is called yet.
namespace Brimeto.Vce.Options
{
    internal static class NamespaceDoc
    {
    }
}
