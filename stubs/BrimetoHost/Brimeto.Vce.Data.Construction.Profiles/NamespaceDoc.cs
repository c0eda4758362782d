// Stand-in for the namespace Brimeto.Vce.Data.Construction.Profiles of the host application's SDK: the parts import it; no member of it is called yet.
namespace Brimeto.Vce.Data.Construction.Profiles
{
    internal static class NamespaceDoc
    {
    }
}
