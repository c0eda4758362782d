// Stand-in for the namespace Brimeto.Vce.StyleSecurity of the host application's SDK: the parts import it; no member of it is called yet.
namespace Brimeto.Vce.StyleSecurity
{
    internal static class NamespaceDoc
    {
    }
}
