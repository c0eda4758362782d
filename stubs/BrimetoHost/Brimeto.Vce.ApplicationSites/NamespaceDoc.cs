// Stand-in for the namespace Brimeto.Vce.ApplicationSites of the host application's SDK: the parts import it; no member of it is called yet.
namespace Brimeto.Vce.ApplicationSites
{
    internal static class NamespaceDoc
    {
    }
}
